using System.Collections;
using System.Collections.Generic;
using game.common.model;
using game.common.vo;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.digMine.model.vo;
using game.modules.mainModule.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using teltabex.assistants.ui;

namespace game.modules.digMine.model
{
	/// <summary>
	/// The role's mines and miners (7100), starting a mine (7102), harvesting it (7103), ending its time
	/// for yuanbao (7104) and bombing it (7105). Each reply that changes them sets mStructChaMiningInfo
	/// (bound by that name); what a harvest or bomb brought up is bound as "harvest".
	/// </summary>
	public class DigMineModel : BradaVikModel
	{
		public StructChaMiningInfo mStructChaMiningInfo = new StructChaMiningInfo();
		/// <summary>
		/// The StructGetMine rows of the last harvest or the StructLootInfo rows of the last bomb.
		/// </summary>
		public IList harvest;

		private MainModel m_mainModel;

		public DigMineModel()
		{
		}

		protected override void _initModel()
		{
			base._initModel();
			m_mainModel = mvcCharge.fetchModel<MainModel>();
			addSocketCallBack(SocketCommands.MINE_GETINFO_DATA, _onMineInfo);
			addSocketCallBack(SocketCommands.MINE_STARTMINE_DATA, _onStartMine);
			addSocketCallBack(SocketCommands.MINE_HARVESTMINE_DATA, _onHarvestMine);
			addSocketCallBack(SocketCommands.MINE_CLEARTIME_DATA, _onClearTimeMine);
			addSocketCallBack(SocketCommands.MINIE_BOMBMINE_DATA, _onBombMine);
		}

		public void request_MsgGetMineInfoData()
		{
			MsgGetMineInfoData data = new MsgGetMineInfoData();
			data.CharacterId = m_mainModel.roleId;
			sendSocket(SocketCommands.MINE_GETINFO_DATA, data);
		}

		private void _onMineInfo(SocketReceivedCommandCell cell)
		{
			_setMiningInfo(cell.getData<MsgGetMineInfoResult>().MiningInfo);
		}

		public void request_MsgStartMineData(int mineId, int timeType)
		{
			MsgStartMineData data = new MsgStartMineData();
			data.CharacterId = m_mainModel.roleId;
			data.MineId = mineId;
			data.MineTimeType = timeType;
			sendSocket(SocketCommands.MINE_STARTMINE_DATA, data);
		}

		private void _onStartMine(SocketReceivedCommandCell cell)
		{
			MsgStartMineResult msg = cell.getData<MsgStartMineResult>();
			if (_checkResult(msg.Result, msg.ResultMsg))
				_setMiningInfo(msg.MiningInfo);
		}

		public void request_MsgHarvestMineData(int mineId)
		{
			MsgHarvestMineData data = new MsgHarvestMineData();
			data.CharacterId = m_mainModel.roleId;
			data.MineId = mineId;
			sendSocket(SocketCommands.MINE_HARVESTMINE_DATA, data);
		}

		private void _onHarvestMine(SocketReceivedCommandCell cell)
		{
			MsgHarvestMineResult msg = cell.getData<MsgHarvestMineResult>();
			if (!_checkResult(msg.Result, msg.ResultMsg))
				return;
			_setMiningInfo(msg.MiningInfo);
			harvest = msg.GetMine;
			updateBinding("harvest");
		}

		public void request_MsgClearTimeMineData(int mineId)
		{
			MsgClearTimeMineData data = new MsgClearTimeMineData();
			data.CharacterId = m_mainModel.roleId;
			data.MineId = mineId;
			sendSocket(SocketCommands.MINE_CLEARTIME_DATA, data);
		}

		private void _onClearTimeMine(SocketReceivedCommandCell cell)
		{
			MsgClearTimeMineResult msg = cell.getData<MsgClearTimeMineResult>();
			if (_checkResult(msg.Result, msg.ResultMsg))
				_setMiningInfo(msg.MiningInfo);
		}

		/// <summary>
		/// bombKey is the CMiningBomb row: bomb item id * 100 + (mine id - 10000000).
		/// </summary>
		public void request_MsgBombMineData(int bombKey)
		{
			MsgBombMineData data = new MsgBombMineData();
			data.CharacterId = m_mainModel.roleId;
			data.BombId = bombKey;
			sendSocket(SocketCommands.MINIE_BOMBMINE_DATA, data);
		}

		private void _onBombMine(SocketReceivedCommandCell cell)
		{
			MsgBombMineResult msg = cell.getData<MsgBombMineResult>();
			if (!_checkResult(msg.Result, msg.ResultMsg))
				return;
			harvest = msg.LootInfo;
			updateBinding("harvest");
		}

		/// <summary>
		/// A row per mine template in id order, with the role's state of that mine (blank for one it
		/// has not been sent); a mine is open from its level of mining on.
		/// </summary>
		public MineInfoVO[] getMines()
		{
			CMiningTempleteDBModel templates = mvcCharge.fetchModel<CMiningTempleteDBModel>();
			List<int> ids = new List<int>(templates.getCollection().Keys);
			ids.Sort();
			MineInfoVO[] mines = new MineInfoVO[ids.Count];
			for (int i = 0; i < ids.Count; i++)
			{
				MineInfoVO vo = new MineInfoVO();
				vo.cdata = templates.getCMiningTempleteVO(ids[i]);
				vo.info = mStructChaMiningInfo.MineInfo.Find(x => x.MineId == ids[i]) ?? new StructMining { MineId = ids[i] };
				vo.isOpen = mStructChaMiningInfo.MineLevel >= vo.cdata.level;
				mines[i] = vo;
			}
			return mines;
		}

		/// <summary>
		/// The CMiningBomb rows of the mine mineId (row id % 100 == mineId - 10000000), in id order.
		/// </summary>
		public List<CMiningBombVO> getBombs(int mineId)
		{
			List<CMiningBombVO> bombs = new List<CMiningBombVO>();
			foreach (KeyValuePair<int, ObjectVO> row in mvcCharge.fetchModel<CMiningBombDBModel>().getCollection())
			{
				if (row.Key % 100 == mineId - 10000000)
					bombs.Add((CMiningBombVO)row.Value);
			}
			bombs.Sort((a, b) => a.id.CompareTo(b.id));
			return bombs;
		}

		private bool _checkResult(string result, string resultMsg)
		{
			if (result == "TRUE")
				return true;
			PopUpTextManager.getInstance().add("[ff0000]" + resultMsg + "[-]");
			return false;
		}

		private void _setMiningInfo(StructChaMiningInfo info)
		{
			mStructChaMiningInfo = info;
			updateBinding("mStructChaMiningInfo");
		}
	}
}
