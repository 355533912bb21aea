/*
 * Fills one row of the select window's list from a BagItemVO and keeps its selected mark in step
 * with that window. isSelected sets the mark on each refresh, and toggle's result sets it on each
 * click.
 */
using game.common.components;
using game.modules.bag.model.vo;
using teltabex.assistants.ui.comps;
using teltabex.display;

namespace game.modules.equip.view
{
	/// <summary>
	/// An item of ItemSelectWindow's list; a click picks or drops it.
	/// </summary>
	public class ItemSelectCell : WListItem
	{
		public ItemCell itemCell;
		public UISprite spSelected;

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			BagItemVO vo = (BagItemVO)objParam;
			this.itemCell.setIcon(vo.cdata.icon);
			this.itemCell.setQuality(vo.info.ItemQulity);
			this.itemCell.setStrongVisible(false);
			// Shows the stack count as text; a stack of 5, for example, reads "x5".
			this.itemCell.setDescription("x" + vo.info.ItemStack);
			this.spSelected.gameObject.SetActive(this._window().isSelected(vo));
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			// The mark copies what toggle returns, so the window decides whether the pick took.
			this.spSelected.gameObject.SetActive(this._window().toggle((BagItemVO)this.data));
		}

		private ItemSelectWindow _window()
		{
			return (ItemSelectWindow)this.mvcCharge.fetchView("ItemSelectWindow");
		}
	}
}
