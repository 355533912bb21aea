/*
 * Draws a shop entry from StructShopItemInfo, taking the item's data from the equipment table. On
 * bnBuy it sends a buy request with the model's current shop type and the entry's Id.
 */
using game.common.components;
using game.common.utils;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.store.model;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.components;
using teltabex.display;

namespace game.modules.store.views
{
	/// <summary>
	/// An entry of StoreWindow's list; bnBuy buys it, and hides once none is left.
	/// </summary>
	public class StoreItemCell : WListItem
	{
		/// <summary>
		/// Indexed by MoneyType, so MoneyType must be 0 to 3. Index 0 gives an empty money name.
		/// </summary>
		private static readonly string[] MONEY_NAMES = { "", "元宝", "银币", "魂玉" };

		public ItemCell itemCell;
		public UILabel txtName;
		public UILabel txtCosts;
		public WButton bnBuy;

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			StructShopItemInfo ssi = (StructShopItemInfo)objParam;
			CEquipmentVO cevo = this.mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(ssi.ItemTempletId);
			this.itemCell.setIcon(cevo.icon);
			this.itemCell.setQuality(cevo.baseQuality);
			this.itemCell.setStrongVisible(false);
			this.itemCell.setDescription("数量" + ssi.Counts);
			this.txtName.text = Utils.getRichColorTextByQuality(cevo.name, cevo.baseQuality);
			// For example, Price 50 and RemainCounts 3 give the money name, then :50, then the
			// remaining count 3.
			this.txtCosts.text = MONEY_NAMES[ssi.MoneyType] + ":" + ssi.Price + " 剩余:" + ssi.RemainCounts;
			this.bnBuy.visible = ssi.RemainCounts > 0;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name == "bnBuy")
			{
				StoreModel storeModel = this.mvcCharge.fetchModel<StoreModel>();
				// The shop type comes from the model's shopInfo at click time, not from the entry.
				storeModel.requset_MsgShopBuyData(storeModel.shopInfo.ShopType, ((StructShopItemInfo)this.data).Id);
			}
		}
	}
}
