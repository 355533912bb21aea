using System.Collections.Generic;
using game.common.model;
using game.common.utils;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.battle.model.vo;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.equip.model;
using game.modules.godMonster.command;
using game.modules.mainModule.model;
using game.modules.map.commands;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using teltabex.assistant.manager;
using teltabex.assistants.ui;

namespace game.modules.godMonster.model
{
	/// <summary>
	/// The four god beasts (2200, fed through 2201) and the secret realm (2202 state, 2203 refresh,
	/// 2204 reward, 2205 summon) with its fight and refresh countdowns; "newFlag" lights the bottom
	/// bar when a beast can be fed or the realm has something to do.
	/// </summary>
	public class GodMonsterModel : BradaVikModel
	{
		/// <summary>
		/// The food every beast eats beside its own (see getMonsterFood), limited by EatItemETimes.
		/// </summary>
		public const int COMMON_FOOD = 500053;

		public StructRoleGodBeast myGodMonsterInfo;
		public StructBeastFam beastFam;
		/// <summary>
		/// The realm has something to do: a reward to take, a boss to fight or a summon left.
		/// </summary>
		public bool CdFlag;
		/// <summary>
		/// Some beast has food in the bag.
		/// </summary>
		public bool foodFlag;
		public int leftRefresh;

		private int m_leftFightTime;
		private WTimer m_timer;
		private MainModel m_mainModel;
		private BagModel m_bagModel;

		public GodMonsterModel()
		{
		}

		public bool newFlag
		{
			get { return CdFlag || foodFlag; }
		}

		/// <summary>
		/// Seconds until the boss may be fought; the one-second timer counts it (and leftRefresh) down
		/// and notifies "leftFightTime" on each tick.
		/// </summary>
		public int leftFightTime
		{
			get { return m_leftFightTime; }
			set { m_leftFightTime = value; updateBinding("leftFightTime"); }
		}

		protected override void _initModel()
		{
			base._initModel();
			m_mainModel = mvcCharge.fetchModel<MainModel>();
			m_bagModel = mvcCharge.fetchModel<BagModel>();
			addSocketCallBack(SocketCommands.GET_GODBEAST_DATA, _onGodBeastData);
			addSocketCallBack(SocketCommands.GET_GODBEAST_EAT_DATA, _onGodBeastEat);
			addSocketCallBack(SocketCommands.GET_MIJING_DATA, _onBeastFam);
			addSocketCallBack(SocketCommands.MIJING_REFRESH, _onBeastFam);
			addSocketCallBack(SocketCommands.MIJING_GET_REWARD, _onBeastFam);
			addSocketCallBack(SocketCommands.MIJING_SUMMON, _onBeastFam);
			m_bagModel.addDataBinding(_onBagChange, "allItems");

			WTimerCallBack timerCallBack = new WTimerCallBack();
			timerCallBack.onRunning = _timeUpdate;
			m_timer = new WTimer(1000, 0, false, timerCallBack);

			// The badge needs both states from the start.
			request_MsgGetGodBeastData();
			requestBeastFam();
		}

		public void request_MsgGetGodBeastData()
		{
			MsgGetGodBeastData data = new MsgGetGodBeastData();
			data.CharacterId = m_mainModel.roleId;
			sendSocket(SocketCommands.GET_GODBEAST_DATA, data);
		}

		private void _onGodBeastData(SocketReceivedCommandCell cell)
		{
			MsgGetGodBeastResult msg = cell.getData<MsgGetGodBeastResult>();
			if (msg.Result == "TRUE")
			{
				myGodMonsterInfo = msg.RoleGodBeast;
				_checkFood();
				updateBinding("myGodMonsterInfo");
			}
			else
				PopUpTextManager.getInstance().add(msg.ResultMsg);
		}

		/// <summary>
		/// Feeds the beast of that type with the bag item itemId: one piece (eatType 0) or the whole
		/// stack (1).
		/// </summary>
		public void request_MsgGetGodBeastEatData(int type, int itemId, int eatType)
		{
			MsgGetGodBeastEatData data = new MsgGetGodBeastEatData();
			data.CharacterId = m_mainModel.roleId;
			data.GodBeastType = type;
			data.ItemId = itemId;
			data.EatType = eatType;
			sendSocket(SocketCommands.GET_GODBEAST_EAT_DATA, data);
		}

		private void _onGodBeastEat(SocketReceivedCommandCell cell)
		{
			MsgGetGodBeastEatResult msg = cell.getData<MsgGetGodBeastEatResult>();
			if (msg.Result == "TRUE")
			{
				StructGodBeast beast = msg.GodBeast;
				switch (beast.GodBeastType)
				{
					case 1: myGodMonsterInfo.AzureDragon = beast; break;
					case 2: myGodMonsterInfo.WhiteTiger = beast; break;
					case 3: myGodMonsterInfo.VermilionBird = beast; break;
					case 4: myGodMonsterInfo.BlackTortoise = beast; break;
				}
				_checkFood();
				updateBinding("myGodMonsterInfo");
				sendCommand<RefreshGodMonsterDevourWindowCommand>(beast);
			}
			else
				PopUpTextManager.getInstance().add(msg.ResultMsg);
		}

		public void requestBeastFam()
		{
			_sendBeastFam(SocketCommands.GET_MIJING_DATA);
		}

		/// <summary>
		/// Summons a boss from the summon page, otherwise refreshes the boss shown; the server takes
		/// the yuanbao when the free refresh is not yet due.
		/// </summary>
		public void requestRefreshMJBoss()
		{
			bool hasBoss = beastFam.BeastBossStats != 4 && (beastFam.BeastSummonId > 0 || beastFam.BeastRefreshId > 0);
			_sendBeastFam(hasBoss ? SocketCommands.MIJING_REFRESH : SocketCommands.MIJING_SUMMON);
		}

		public void requestGetReward()
		{
			_sendBeastFam(SocketCommands.MIJING_GET_REWARD);
		}

		/// <summary>
		/// The next battle fights the realm's boss; its result asks for the realm again (BattleModel).
		/// </summary>
		public void startFight()
		{
			StartMapBattleVO vo = new StartMapBattleVO();
			vo.battleType = StartMapBattleVO.TYPE_BeastFam;
			sendCommand<StartMapBattleCommand>(vo);
		}

		private void _sendBeastFam(int cmd)
		{
			MsgGetBeastFamData data = new MsgGetBeastFamData();
			data.CharacterId = m_mainModel.roleId;
			sendSocket(cmd, data);
		}

		private void _onBeastFam(SocketReceivedCommandCell cell)
		{
			MsgGetBeastFamResult msg = cell.getData<MsgGetBeastFamResult>();
			if (msg.Result == "TRUE")
			{
				if (cell.command == SocketCommands.MIJING_GET_REWARD)
					PopUpTextManager.getInstance().add("[00FF00]领取成功[-]");
				beastFam = msg.BeastFam;
				// The same countdowns as MiJingView: a free refresh every 600 s, a fight every 900 s.
				int curTime = ServerTime.getServerTime();
				leftRefresh = 600 - (curTime - beastFam.BeastFreeRefreshTime);
				leftFightTime = 900 - (curTime - beastFam.BeastBossFightTime);
				m_timer.start();
				_checkCd();
				updateBinding("beastFam");
			}
			else
				PopUpTextManager.getInstance().add("[FF0000]" + msg.ResultMsg + "[-]");
		}

		private void _timeUpdate(object para)
		{
			if (leftRefresh > 0)
				leftRefresh--;
			if (m_leftFightTime > 0)
				leftFightTime = m_leftFightTime - 1;
			_checkCd();
		}

		private void _onBagChange(object objData)
		{
			_checkFood();
		}

		private void _checkCd()
		{
			bool hasBoss = beastFam.BeastSummonId > 0 || beastFam.BeastRefreshId > 0;
			bool cd = beastFam.BeastBossStats == 3
				|| (hasBoss && beastFam.BeastBossStats != 4 && m_leftFightTime <= 0)
				|| ((!hasBoss || beastFam.BeastBossStats == 4) && beastFam.BeastFamTimes > 0);
			if (cd != CdFlag)
			{
				CdFlag = cd;
				updateBinding("newFlag");
			}
		}

		/// <summary>
		/// The same rule as GodMonsterCell's red dot: the beast's own food in the bag, or eats left and
		/// the common food.
		/// </summary>
		private void _checkFood()
		{
			if (myGodMonsterInfo == null)
				return;
			bool hasFood = false;
			foreach (StructGodBeast beast in new StructGodBeast[] { myGodMonsterInfo.AzureDragon, myGodMonsterInfo.WhiteTiger, myGodMonsterInfo.VermilionBird, myGodMonsterInfo.BlackTortoise })
			{
				if (m_bagModel.getItemCounts(getMonsterFood(beast.GodBeastType)) > 0 || (beast.EatItemETimes > 0 && m_bagModel.getItemCounts(COMMON_FOOD) > 0))
					hasFood = true;
			}
			if (hasFood != foodFlag)
			{
				foodFlag = hasFood;
				updateBinding("newFlag");
			}
		}

		public string getGodMonsterIconStr(int type)
		{
			return "godMonster_" + type;
		}

		public string GetGodMonsterAtt(int type, int haveTwo, int min, int max)
		{
			StructAttribute attr = new StructAttribute();
			attr.Type = type;
			attr.HaveTwoValue = haveTwo;
			attr.MinValue = min;
			attr.MaxValue = max;
			return mvcCharge.fetchModel<EquipModel>().getEquipMainProp(attr);
		}

		/// <summary>
		/// The CGodBeast row of a beast type at a level: id type * 1000 + level.
		/// </summary>
		public CGodBeastVO GetMobanId(int type, int level)
		{
			return mvcCharge.fetchModel<CGodBeastDBModel>().getCGodBeastVO(type * 1000 + level);
		}

		/// <summary>
		/// Each beast type has its own food item: 500049 for type 1 to 500052 for type 4.
		/// </summary>
		public int getMonsterFood(int type)
		{
			return 500048 + type;
		}

		/// <summary>
		/// The bag items the beast of that type can eat (its own food and the common food), at most
		/// max of them; -1 for all.
		/// </summary>
		public List<BagItemVO> GetGodMonsterDevourItemList(int type, int max)
		{
			List<BagItemVO> list = new List<BagItemVO>();
			foreach (BagItemVO vo in m_bagModel.allItems)
			{
				if (vo.cdata.id == getMonsterFood(type) || vo.cdata.id == COMMON_FOOD)
					list.Add(vo);
			}
			if (max >= 0 && list.Count > max)
				list.RemoveRange(max, list.Count - max);
			return list;
		}

		public override void dispose()
		{
			if (m_timer != null)
			{
				m_timer.dispose();
				m_timer = null;
			}
			m_bagModel.removeDataBinding(_onBagChange, "allItems");
			base.dispose();
		}
	}
}
