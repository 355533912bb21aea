namespace game.modules.store.model
{
	using game.common.model;
	using game.modules.config.models;
	using game.modules.config.models.dbvo;
	using game.modules.mainModule.model;
	using game.service.data;
	using game.service.protocols;
	using game.service.socket;
	using teltabex.assistants.ui;

	/// <summary>
	/// Shops (list and buy) and the yuanbao costs of the systems that can be bought more times:
	/// the CSystemConfig row of a system tells its free times, its CSystemExpend rows the cost of
	/// each further time.
	/// </summary>
	public class StoreModel : BradaVikModel
	{
		/// <summary>
		/// The last shop list received; bound as "shopInfo".
		/// </summary>
		public MsgShopResult shopInfo;

		private MainModel m_mainModel;

		public StoreModel()
		{
		}

		protected override void _initModel()
		{
			base._initModel();
			this.m_mainModel = this.mvcCharge.fetchModel<MainModel>();
			this.addSocketCallBack(SocketCommands.Get_SHOP_DATA, this._onShopData);
			this.addSocketCallBack(SocketCommands.Get_SHOP_BUY_DATA, this._onShopBuy);
		}

		public CSystemConfigVO GetExpendTimesInfo(int id)
		{
			return this.mvcCharge.fetchModel<CSystemConfigDBModel>().getCSystemConfigVO(id);
		}

		/// <summary>
		/// Costs of the given time of system id, first the yuanbao. A time past the last row costs
		/// what the last row says, e.g. rows for times 1 to 3 give the third cost for time 5.
		/// </summary>
		public int[] GetExpendDic(int id, int times)
		{
			CSystemExpendVO found = null;
			foreach (var kv in this.mvcCharge.fetchModel<CSystemExpendDBModel>().getCollection())
			{
				var vo = (CSystemExpendVO)kv.Value;
				if (vo.systemId == id && vo.times <= times && (found == null || vo.times > found.times))
				{
					found = vo;
				}
			}
			return new int[] { found.gold };
		}

		public string GetExpendDicToString(int id, int times)
		{
			return this.GetExpendDic(id, times)[0] + "元宝";
		}

		public void requset_MsgShopData(int shopType)
		{
			var msg = new MsgShopData();
			msg.CharacterId = this.m_mainModel.roleId;
			msg.ShopType = shopType;
			this.sendSocket(SocketCommands.Get_SHOP_DATA, msg);
		}

		private void _onShopData(SocketReceivedCommandCell cell)
		{
			this.shopInfo = cell.getData<MsgShopResult>();
			this.updateBinding("shopInfo");
		}

		public void requset_MsgShopBuyData(int shopType, int id)
		{
			var msg = new MsgShopBuyData();
			msg.CharacterId = this.m_mainModel.roleId;
			msg.ShopType = shopType;
			msg.Id = id;
			this.sendSocket(SocketCommands.Get_SHOP_BUY_DATA, msg);
		}

		/// <summary>
		/// A bought entry changes its remaining count, so the shop is asked again.
		/// </summary>
		private void _onShopBuy(SocketReceivedCommandCell cell)
		{
			var msg = cell.getData<MsgShopBuyResult>();
			if (msg.Result == "TRUE")
			{
				PopUpTextManager.getInstance().add("购买成功");
				this.requset_MsgShopData(msg.ShopType);
			}
			else
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + msg.ResultMsg + "[-]");
			}
		}
	}
}
