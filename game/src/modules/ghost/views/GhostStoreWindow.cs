/*
 * Runs the soul-jade shop off two model bindings, both added in Awake and removed in dispose: shop
 * data from StoreModel and the soul count from MainModel. Each show redraws the soul count at
 * once, fills the weekly list from the config table and asks the server for shop 6. The item list
 * changes only when a reply arrives.
 */
using System.Collections.Generic;
using game.common.vo;
using game.modules.config.models;
using game.modules.mainModule.model;
using game.modules.store.model;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.ghost.views
{
	/// <summary>
	/// The soul-jade shop (shop type 6, GhostStoreItem), the weekly ghosts (GhostStoreWeekItem) and
	/// the pet soul the role holds.
	/// </summary>
	public class GhostStoreWindow : WWindow
	{
		public const int SHOP_TYPE = 6;

		public WDynamicList listItems;
		public WDynamicList listWeek;
		public UILabel txtPetSoul;

		private StoreModel m_storeModel;
		private MainModel m_mainModel;

		protected override void Awake()
		{
			base.Awake();
			m_storeModel = mvcCharge.fetchModel<StoreModel>();
			m_mainModel = mvcCharge.fetchModel<MainModel>();
			m_storeModel.addDataBinding(_onShop, "shopInfo");
			m_mainModel.addDataBinding(_onPetSoul, "petSoul");
		}

		public override void show(object param = null)
		{
			base.show(param);
			_onPetSoul(null);
			listWeek.setDataSource(new List<ObjectVO>(mvcCharge.fetchModel<CPetShopWeekRandomDBModel>().getCollection().Values).ToArray());
			m_storeModel.requset_MsgShopData(SHOP_TYPE);
		}

		private void _onShop(object objData)
		{
			// Only replies for this window's shop type fill the list. Other shop types leave the
			// list as it was.
			if (m_storeModel.shopInfo.ShopType == SHOP_TYPE)
				listItems.setDataSource(m_storeModel.shopInfo.ShopItemInfo.ToArray());
		}

		private void _onPetSoul(object objData)
		{
			txtPetSoul.text = "魂玉:" + m_mainModel.petSoul;
		}

		public override void dispose()
		{
			m_storeModel.removeDataBinding(_onShop, "shopInfo");
			m_mainModel.removeDataBinding(_onPetSoul, "petSoul");
			base.dispose();
		}
	}
}
