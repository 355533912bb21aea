/*
 * Shows one shop entry priced in PetSoul and buys it after a confirm window. The equipment
 * template looked up from the entry's template id fills the icon, name and quality, and is kept
 * for the tip window. The buy button shows only while stock remains. A buy click checks the
 * balance, then opens a confirm window whose confirm callback sends the shop request.
 */
using game.common.components;
using game.common.utils;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.mainModule.model;
using game.modules.store.model;
using game.modules.store.views;
using game.service.data;
using UnityEngine;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.components;
using teltabex.display;
using teltabex.vo;

namespace game.modules.ghost.views.comps
{
	public class GhostStoreItem : WListItem
	{
		public UILabel txtName;
		public UILabel txtCosts;
		public ItemCell itemCell;
		public DisplayObject txtOut;
		public WButton bnBuy;

		private CEquipmentVO m_cevo;

		public GhostStoreItem()
			: base()
		{

		}

		protected override void _updateUI(object objParam)
		{
			base._updateUI(objParam);
			StructShopItemInfo ssi = (StructShopItemInfo)objParam;
			// Null data, such as an unused slot, hides the item.
			if (ssi == null)
			{
				this.visible = false;
				return;
			}

			this.visible = true;

			CEquipmentDBModel _eDb = this.mvcCharge.fetchModel<CEquipmentDBModel>();
			m_cevo = _eDb.getCEquipmentVO(ssi.ItemTempletId);
			itemCell.setBaseStandaloneDepth(3);
			itemCell.setIcon(m_cevo.icon);
			itemCell.setQuality(m_cevo.baseQuality);
			itemCell.setStrongVisible(false);
			itemCell.setDescription("数量" + ssi.Counts);
			txtName.text = Utils.getRichColorTextByQuality(m_cevo.name, m_cevo.baseQuality);

			txtCosts.text = "魂玉:" + ssi.Price;

			// At zero remaining, the sold-out marker replaces the buy button.
			if (ssi.RemainCounts > 0)
			{
				bnBuy.visible = true;
				txtOut.visible = false;
			}
			else
			{
				bnBuy.visible = false;
				txtOut.visible = true;
			}
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);

			switch (objTarget.name)
			{
				case "bnBuy":
					int cost = ((StructShopItemInfo)this.data).Price;
					MainModel _mainModel = this.mvcCharge.fetchModel<MainModel>();
					int _totalGold = _mainModel.roleInfo.PetSoul;
					ExpendGoldTipWindow.Data _expData = new ExpendGoldTipWindow.Data();
					// With too little PetSoul, only a warning shows and no window opens.
					if (_totalGold < cost)
					{
						PopUpTextManager.getInstance().add("[ff0000]魂玉不足[-]");
						return;
					}
					// The lambda captures the price read at click time for the message.
					_expData.mContentFun = () => { return "你确定要花费" + cost + "个魂玉兑换吗？"; };
					_expData.mSureFunl = () => _requestBuy();
					_expData.rememberkey = ExpendGoldTipWindow.DataType.Ghost_Hunyu;
					this.sendCommand<OpenWindowCommand>(new WindowVO("ExpendGoldTipWindow", _expData));

					break;
				case "itemCell":
					this.sendCommand<OpenWindowCommand>(new WindowVO("ItemTipWindow", m_cevo));
					break;
			}
		}

		private void _requestBuy()
		{
			StructShopItemInfo ssi = (StructShopItemInfo)this.data;
			StoreModel _storeModel = this.mvcCharge.fetchModel<StoreModel>();
			// The entry id is read from this.data when the player confirms, not when the button
			// was clicked.
			_storeModel.requset_MsgShopBuyData(6, ssi.Id);
		}
	}
}
