using game.common.components;
using game.common.utils;
using game.modules.bag.model.vo;
using game.modules.roleModule.commands;
using teltabex.assistants.ui.comps;
using teltabex.display;

namespace game.modules.bag.views.comps
{
	/// <summary>
	/// One entry of the bag list: an equip with its strengthening and main attribute, or an item
	/// with its count. A tap hands it to ScopeEquipCommand.
	/// </summary>
	public class BagItemCell : WListItem
	{
		public ItemCell itemCell;
		public UILabel txtName;
		public UILabel txtInfo;

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			BagItemVO vo = (BagItemVO)objParam;
			this.itemCell.setIcon(vo.cdata.icon);
			this.itemCell.setQuality(vo.info.ItemQulity);
			this.itemCell.setStrongVisible(vo.info.ItemStreng > 0);
			this.txtName.text = Utils.getRichColorTextByQuality(vo.cdata.name, vo.info.ItemQulity);
			if (vo.cdata.type == 1)
			{
				this.itemCell.setDescription(vo.info.ItemStreng > 0 ? "+" + vo.info.ItemStreng : string.Empty);
				this.txtInfo.text = vo.mainPropDesc;
			}
			else
			{
				this.itemCell.setDescription("x" + vo.info.ItemStack);
				this.txtInfo.text = string.Empty;
			}
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			this.sendCommand<ScopeEquipCommand>(this.data);
		}
	}
}
