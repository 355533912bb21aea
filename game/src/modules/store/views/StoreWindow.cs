using game.modules.store.model;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace game.modules.store.views
{
	/// <summary>
	/// The goods of a shop, shown with the shop type (e.g. 5, the guild shop).
	/// </summary>
	public class StoreWindow : WWindow
	{
		public WDynamicList listGoods;

		private StoreModel m_storeModel;

		protected override void Awake()
		{
			base.Awake();
			this.listGoods.setArrangeMethod(-120, true);
			this.m_storeModel = this.mvcCharge.fetchModel<StoreModel>();
			this.m_storeModel.addDataBinding(this._onShopInfo, "shopInfo");
		}

		public override void show(object param = null)
		{
			base.show(param);
			this.m_storeModel.requset_MsgShopData((int)param);
		}

		/// <summary>
		/// Lists only the goods of the shop this window shows.
		/// </summary>
		private void _onShopInfo(object objData)
		{
			MsgShopResult msg = (MsgShopResult)objData;
			if (msg.ShopType == (int)this.dataFromShow)
			{
				this.listGoods.setDataSource(msg.ShopItemInfo.ToArray());
			}
		}

		public override void dispose()
		{
			this.m_storeModel.removeDataBinding(this._onShopInfo, "shopInfo");
			base.dispose();
		}
	}
}
