using System.Collections.Generic;
using game.common.model;
using game.modules.config.models;
using game.modules.mainModule.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using teltabex.assistants.ui;

namespace game.modules.heroTower.model
{
	/// <summary>
	/// The role's place in the hero tower (4508), the reward of the passed floors (4513), the fast
	/// fight of the current floor (4514) and the ranking (3702). BattleModel binds to
	/// "CurrentTowerLayer"; the tower floors compare against the four layer members.
	/// </summary>
	public class HeroTowerModel : BradaVikModel
	{
		private int m_nCurrentTowerLayer;
		public int MaxCanFightTowerLayer;
		public bool HasGetReward;
		public List<StrucRoleFighTowerInfo> rankList;

		public int CurrentTowerLayer
		{
			get { return m_nCurrentTowerLayer; }
			set { m_nCurrentTowerLayer = value; updateBinding("CurrentTowerLayer"); }
		}

		/// <summary>
		/// The top floor: one CFightTower row per floor.
		/// </summary>
		public int MaxTowerLayer
		{
			get { return mvcCharge.fetchModel<CFightTowerDBModel>().counts; }
		}

		protected override void _initModel()
		{
			base._initModel();
			addSocketCallBack(SocketCommands.HEROTOWER_GETFIGHTDATA, _onTowerInfo);
			addSocketCallBack(SocketCommands.HEROTOWER_GETREWARD, _onTowerReward);
			addSocketCallBack(SocketCommands.HEROTOWER_FAST_FIGHT, _onTowerReward);
			addSocketCallBack(SocketCommands.TOWER_RANK, _onTowerRank);
		}

		public void requestTowerInfo()
		{
			MsgGetFightTowerData msg = new MsgGetFightTowerData();
			msg.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			sendSocket(SocketCommands.HEROTOWER_GETFIGHTDATA, msg);
		}

		public void requestTowerReward()
		{
			MsgTowerRewardData msg = new MsgTowerRewardData();
			msg.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			sendSocket(SocketCommands.HEROTOWER_GETREWARD, msg);
		}

		public void requestTowerFastFight()
		{
			MsgTowerRewardData msg = new MsgTowerRewardData();
			msg.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			sendSocket(SocketCommands.HEROTOWER_FAST_FIGHT, msg);
		}

		public void requestTowerRank()
		{
			MsgGetTowerRankData msg = new MsgGetTowerRankData();
			msg.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			sendSocket(SocketCommands.TOWER_RANK, msg);
		}

		private void _onTowerInfo(SocketReceivedCommandCell cell)
		{
			MsgGetFightTowerResult msg = cell.getData<MsgGetFightTowerResult>();
			if (msg.Result != "TRUE")
				return;
			MaxCanFightTowerLayer = msg.MaxCanFightTowerLayer;
			HasGetReward = msg.HasGetReward == 1;
			// Set last: its binding redraws the floors from the other two.
			CurrentTowerLayer = msg.CurrentTowerLayer;
		}

		/// <summary>
		/// The reward and the fast fight answer alike: what they gave, then the tower again.
		/// </summary>
		private void _onTowerReward(SocketReceivedCommandCell cell)
		{
			MsgTowerRewardResult msg = cell.getData<MsgTowerRewardResult>();
			if (msg.Result != "TRUE")
			{
				PopUpTextManager.getInstance().add("[FF0000]" + msg.ResultMsg + "[-]");
				return;
			}
			PopUpTextManager.getInstance().add("[00FF00]获得经验：" + msg.Exp + "[-]");
			PopUpTextManager.getInstance().add("[00FF00]获得银币：" + msg.Coin + "[-]");
			requestTowerInfo();
		}

		private void _onTowerRank(SocketReceivedCommandCell cell)
		{
			MsgGetTowerRankResult msg = cell.getData<MsgGetTowerRankResult>();
			if (msg.Result == "TRUE")
			{
				rankList = msg.RankInfo;
				updateBinding("rankList");
			}
		}
	}
}
