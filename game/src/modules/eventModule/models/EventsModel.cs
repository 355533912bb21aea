using game.common.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;

namespace game.modules.eventModule.models
{
	/// <summary>
	/// Whether the world boss is open, from the world boss status the server pushes (605); the
	/// main screen's badge binds to "isOpen".
	/// </summary>
	public class EventsModel : BradaVikModel
	{
		public bool isOpen;

		protected override void _initModel()
		{
			base._initModel();
			addSocketCallBack(SocketCommands.SYNC_WORLD_BOSS_STATUS, _onWorldBossStatus);
		}

		private void _onWorldBossStatus(SocketReceivedCommandCell cell)
		{
			MsgSyncWorldBossStatusResult msg = cell.getData<MsgSyncWorldBossStatusResult>();
			if (msg.Result == "TRUE")
			{
				isOpen = msg.IsAlive != 0;
				updateBinding("isOpen");
			}
		}
	}
}
