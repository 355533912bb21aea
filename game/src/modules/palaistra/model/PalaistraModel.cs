using game.common.model;
using game.modules.mainModule.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;

namespace game.modules.palaistra.model
{
	/// <summary>
	/// The arena: the role's rank, its tries left and its opponents (3700, also pushed after an
	/// arena fight), and the role of another player (3703).
	/// </summary>
	public class PalaistraModel : BradaVikModel
	{
		/// <summary>
		/// Bound as "mPlayerData".
		/// </summary>
		public MsgGetAthleticInfoResult mPlayerData = new MsgGetAthleticInfoResult();
		/// <summary>
		/// Bound as "otherRoleInfo".
		/// </summary>
		public MsgGetOtherUserInfoResult otherRoleInfo;

		public PalaistraModel()
		{
		}

		protected override void _initModel()
		{
			base._initModel();
			addSocketCallBack(SocketCommands.GET_ATHLETICINFO_DATA, _onAthleticInfo);
			addSocketCallBack(SocketCommands.OTHER_USER_INFO, _onOtherUserInfo);
		}

		public void requestAthleticInfo()
		{
			MsgGetAthleticInfoData msg = new MsgGetAthleticInfoData();
			msg.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			sendSocket(SocketCommands.GET_ATHLETICINFO_DATA, msg);
		}

		private void _onAthleticInfo(SocketReceivedCommandCell cell)
		{
			mPlayerData = cell.getData<MsgGetAthleticInfoResult>();
			updateBinding("mPlayerData");
		}

		public void requestOtherUserInfo(int roleId)
		{
			MsgGetOtherUserInfoData msg = new MsgGetOtherUserInfoData();
			msg.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			msg.OtherId = roleId;
			sendSocket(SocketCommands.OTHER_USER_INFO, msg);
		}

		private void _onOtherUserInfo(SocketReceivedCommandCell cell)
		{
			otherRoleInfo = cell.getData<MsgGetOtherUserInfoResult>();
			updateBinding("otherRoleInfo");
		}
	}
}
