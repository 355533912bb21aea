/*
 * Shows an equipment record given to show: the item cell gets its icon and base-quality frame with
 * the strengthen mark hidden and no text, and the labels get the colored name and required level.
 */
using game.common.components;
using game.common.utils;
using game.modules.config.models.dbvo;
using teltabex.assistants.ui.layers;
using teltabex.mvc;

namespace game.modules.equip.view
{
	/// <summary>
	/// Tells what an item is: shown with its CEquipmentVO.
	/// </summary>
	public class ItemTipWindow : WWindow
	{
		public ItemCell itemCell;
		public UILabel txtName;
		public UILabel txtLevel;

		protected override void _addToDisplay()
		{
			// Overrides the base placement so the tip is added to TopLayer.
			TopLayer.Instance.add(this);
		}

		public override void show(object param = null)
		{
			base.show(param);
			CEquipmentVO vo = (CEquipmentVO)param;
			this.itemCell.setIcon(vo.icon);
			this.itemCell.setQuality(vo.baseQuality);
			this.itemCell.setStrongVisible(false);
			this.itemCell.setDescription(string.Empty);
			this.txtName.text = Utils.getRichColorTextByQuality(vo.name, vo.baseQuality);
			this.txtLevel.text = "需要等级:" + vo.levelRequire;
		}
	}
}
