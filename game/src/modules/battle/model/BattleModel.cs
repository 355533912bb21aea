/*
 * Keeps the player's battle state for the client and drives the request-reply cycle for each kind
 * of fight over the socket. _initModel loads the map table, splits it into two lists, asks the
 * server for map progress and registers one handler per reply command. Callers pick the next fight
 * through requestSwitchMap or tryFightMap, which store or start a StartMapBattleVO. requestBattle
 * then turns the queued target in m_nextMap into a fight request. _onBattleReceived updates level
 * progress, decides whether that target stays queued, and hands the result to PlayBattleCommand.
 * Public fields are read by views, and updateBinding notifies them by field name.
 */
using System.Collections.Generic;
using UnityEngine;
using game.common.model;
using game.common.utils;
using game.common.vo;
using game.modules.battle.commands;
using game.modules.battle.model.vo;
using game.modules.battle.views.scripts;
using game.modules.bag.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.dragonCity.models;
using game.modules.godMonster.model;
using game.modules.heroTower.model;
using game.modules.mainModule.model;
using game.modules.map.commands;
using game.service.data;
using game.service.protocols;
using game.service.socket;

using teltabex.assistant.manager;
using teltabex.assistants.ui;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;

namespace game.modules.battle.model
{
	/**
	 * 地图模型
	 */
	public class BattleModel : BradaVikModel
	{
		public BattleModel()
		{
		}
		
		/// <summary>
		/// Holds the fight type sent by the most recent requestBattle call, not the type of any
		/// reply.
		/// </summary>
		public int battleType
		{
			get { return m_nCurrentBattleType; }
		}
		
		/// <summary>
		/// Order matters here: m_mainModel must be fetched before CharacterId is read and before
		/// _initMapsData, which uses roleInfo.GameLevel and sends a map request carrying
		/// CharacterId.
		/// </summary>
		protected override void _initModel()
		{
			base._initModel();
			m_mainModel = mvcCharge.fetchModel<MainModel>();
			m_battleTimeDB = mvcCharge.fetchModel<CBattleTimeDBModel>();
			m_equipDB = mvcCharge.fetchModel<CEquipmentDBModel>();
			CharacterId = m_mainModel.roleInfo.CharacterId;
			
			_initMapsData();
			
			addSocketCallBack(SocketCommands.MAP_INFO,_onMapInfoReceived);
			addSocketCallBack(SocketCommands.BATTLE_RESULT,_onBattleReceived);
			addSocketCallBack(SocketCommands.FAST_FIGHT_REPORT,_onFightReport);
			addSocketCallBack(SocketCommands.GET_BATTLE_SETTING,_onBattleSettingReport);
			addSocketCallBack(SocketCommands.BATTLE_EVENT_INFO,_onBattleEventInfo);
			addSocketCallBack(SocketCommands.BATTLE_EVENT_RECIVE,_onGetedBattleEvent);
			addSocketCallBack(SocketCommands.BATTLE_EVENT_BUFF,_onReciveBattleEventBuff);
			addSocketCallBack(SocketCommands.BATTLE_SUM_INFO,_onSyncBattleInfo);
			addSocketCallBack(SocketCommands.SET_BATTLE_SETTING,BattleSettingCommitResult);
			addSocketCallBack(SocketCommands.USE_BOSS_ITEM,_onUseBossItem);
			addSocketCallBack(SocketCommands.ENTER_WORLD_BOSS,_onEnterWorldBoss);
			addSocketCallBack(SocketCommands.SYNC_WORLD_BOSS_STATUS,_onWorldBossSync);
			addSocketCallBack(SocketCommands.WORLD_BOSS_TOPTEN,_onWorldBossTopTen);
			addSocketCallBack(SocketCommands.GET_WORLD_BOSS_INFO,_onWorldBossInfoResult);
			addSocketCallBack(SocketCommands.WORLD_BOSS_CHEER,_onWorldBossCheerResult);
			addSocketCallBack(SocketCommands.WORLD_BOSS_REVIVE,_onWorldBossReviveResult);
			addSocketCallBack(SocketCommands.WORLD_BOSS_QUIT,_onWorldBossQuitResult);
			addSocketCallBack(SocketCommands.SWEEP_BOSS, _onSweepBossResult);
			
			// Copies the tower layer into m_CurrentHeroLayer whenever the tower model changes it;
			// between changes _onBattleReceived advances the copy on its own.
			mvcCharge.fetchModel<HeroTowerModel>().addDataBinding(_onHeroLayerUpdate,"CurrentTowerLayer");
		}
		
		/// <summary>
		/// Handles a sweep reply. On failure it shows the message in red and leaves the boss count
		/// alone. On success it takes the remaining boss fight count from the reply and pops one
		/// line for each positive reward.
		/// </summary>
		private void _onSweepBossResult(SocketReceivedCommandCell cell)
		{
			MsgFastFightBossResult data = cell.getData<MsgFastFightBossResult>();
			if(data.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add("[FF0000]"+data.ResultMsg+"[-]");
				return;
			}
			// The remaining count comes from the server, so canFightBoss and getBossTimesRemined
			// reflect the sweep at once.
			m_mainModel.fightBossTimes = data.FightBossTimes;
			
			if(data.Exp > 0)
				PopUpTextManager.getInstance().add("[00FF00]获得经验：" + data.Exp + "[-]");
			if(data.Coin > 0)
				PopUpTextManager.getInstance().add("[00FF00]获得银币：" + data.Coin + "[-]");
			if(data.TowerCoin > 0)
				PopUpTextManager.getInstance().add("[00FF00]获得塔币：" + data.TowerCoin + "[-]");
			if(data.SoulPoint > 0)
				PopUpTextManager.getInstance().add("[00FF00]获得魂玉：" + data.SoulPoint + "[-]");
			foreach(StructLootInfo lootInfo in data.LootInfo)
			{
				string content;
				// A positive Coin means the loot was sold, so the line adds the sale price after
				// the item name.
				if(lootInfo.Coin > 0)
				{
					content = getItemName(lootInfo.ItemId, lootInfo.ItemQuality, lootInfo.ItemCount) + ",卖掉获得:" + lootInfo.Coin + "银币";
				}
				else
				{
					content = getItemName(lootInfo.ItemId, lootInfo.ItemQuality, lootInfo.ItemCount);
				}
				PopUpTextManager.getInstance().add(content);
			}
		}
		
		private void _onHeroLayerUpdate(object objData)
		{
			m_CurrentHeroLayer = mvcCharge.fetchModel<HeroTowerModel>().CurrentTowerLayer;
		}
		
		public StartMapBattleVO getNextMap()
		{
			return m_nextMap;
		}
		
		/// <summary>
		/// Finishes the ticket flow begun in requestUseBossItem. On success the battle stored in
		/// m_voStartForBossTicket is started. The stored target is cleared on both outcomes, so a
		/// late duplicate reply starts nothing.
		/// </summary>
		private void _onUseBossItem(SocketReceivedCommandCell cell)
		{
			MsgAddFightBossTimesResult msg = cell.getData<MsgAddFightBossTimesResult>();
			if(msg.Result == "FALSE")
			{
				MsgBox.alert(msg.ResultMsg,"温馨提示", null, string.Empty, null);
				m_voStartForBossTicket = null;
			}else
			{
				this.sendCommand<StartMapBattleCommand>(m_voStartForBossTicket);
				m_voStartForBossTicket = null;
			}
		}
		
		/// <summary>
		/// Every row of the map table goes into one of two lists, split by id threshold. Then the
		/// current map is set from the role's level and map progress is requested.
		/// </summary>
		private void _initMapsData()
		{
			mapDB = mvcCharge.fetchModel<CMapDBModel>();
			
			m_allNormalMaps = new List<CMapVO>();
			m_allAdvMaps = new List<CMapVO>();
			Dictionary<int, ObjectVO> dictAll = mapDB.getCollection();
			foreach (KeyValuePair<int, ObjectVO> pair in dictAll)
			{
				CMapVO vo = (CMapVO)pair.Value;
				if(vo.id < 5100001)
				{
					m_allNormalMaps.Add(vo);
				}else
				{
					m_allAdvMaps.Add(vo);
				}
			}
			
			// The map shown starts from the role's GameLevel until the first MAP_INFO reply
			// replaces pveMapVO.
			setCurrentMapId(m_mainModel.roleInfo.GameLevel);
			requestMapInfo();
		}
		
		/// <summary>
		/// An id that is not in the map table leaves pveMapVO unchanged instead of clearing it.
		/// </summary>
		public void setCurrentMapId(int id)
		{
			CMapVO newVo = mapDB.getCMapVO(id);
			if(newVo != null)
				pveMapVO = newVo;
		}
		
		/// <summary>
		/// Needs mapsInfo from a MAP_INFO reply. Any id up to and including GuanQiaMaxId counts as
		/// open.
		/// </summary>
		public bool isMapOpen(int id)
		{
			return id <= mapsInfo.GuanQiaMaxId;
		}
		
		/// <summary>
		/// Queues the target that the next requestBattle will fight, and sets the tip text the UI
		/// shows. Passing null queues a return to normal fights. Only the normal-map case tells the
		/// server at once, through SWITCH_MAP. The other cases only record data that requestBattle
		/// or the views read later.
		/// </summary>
		public void requestSwitchMap(StartMapBattleVO vo)
		{
			m_nextMap = vo;
			
			if(vo == null)
			{
				nextMapTip = "下一场回到普通关卡";
				return;
			}
			switch(vo.battleType)
			{
				case StartMapBattleVO.TYPE_RmrmalBattle:
					nextMapTip = "下一场更换关卡:" + vo.battleMap.mapVO.name;
					CMapVO mapVO = vo.battleMap.mapVO;
					MsgSetFightSceneData msg = new MsgSetFightSceneData();
					msg.CharacterId = m_mainModel.roleId;
					msg.SeceneId = mapVO.chapterId;
					msg.GuanQiaId = mapVO.id;
					sendSocket(SocketCommands.SWITCH_MAP,msg);
					break;
				
				case StartMapBattleVO.TYPE_BossBattle:
					nextMapTip = "下一场挑战BOSS:" + vo.battleMap.mapVO.name + "【" + vo.battleMap.mapVO.bossName + "】";
					break;
				
				case StartMapBattleVO.TYPE_ArenaVsBattle:
					nextMapTip = "下一场挑战竞技场对手:【" + vo.arenaTarget.Enemy.RoleName + "】";
					break;
				
				case StartMapBattleVO.TYPE_WroldBoss:
					nextMapTip = "下一场挑战世界BOSS";
					break;
				case StartMapBattleVO.TYPE_HeroTower:
					// Uses the local layer copy, which reflects any increments made in
					// _onBattleReceived after tower wins.
					nextMapTip = "下一场挑战武神塔:【第" + m_CurrentHeroLayer + "层】";
					heroMapVO = vo.battleMap.mapVO;
					break;
				
				case StartMapBattleVO.TYPE_BeastFam:
					nextMapTip = "下一场挑战秘境Boss:";
					break;
				
				case StartMapBattleVO.TYPE_TeamBattle:
					DragonMapVO = m_nextMap.battleMap.mapVO;
					nextMapTip = "下一场组队战:【" + DragonMapVO.name + "】";
					break;
			}
		}
		
		/**
		 * 解锁地图信息
		 */		
		public void unlockMapInfo()
		{
			// Paired with the lock set in _onBattleReceived after a boss win. Map requests stay
			// suppressed until this is called, and then exactly one request is sent.
			if(m_bNeedLockMapInfo)
			{
				m_bNeedLockMapInfo = false;
				requestMapInfo();
			}
		}
		
		public void requestMapInfo()
		{
			// While locked, the request is dropped, not deferred; only unlockMapInfo sends it
			// later.
			if(m_bNeedLockMapInfo)
				return;
			MsgGuanQiaData msg = new MsgGuanQiaData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.MAP_INFO,msg);
		}
		
		/// <summary>
		/// Replaces the cached progress, moves pveMapVO to the server's current map, and derives
		/// maxCampaginId from the chapter of the highest cleared map before notifying views.
		/// </summary>
		private void _onMapInfoReceived(SocketReceivedCommandCell cell)
		{
			mapsInfo = cell.getData<MsgGuanQiaResult>();
			pveMapVO = mapDB.getCMapVO(mapsInfo.GuanQiaId);
			CMapVO maxGuanKa = mapDB.getCMapVO(mapsInfo.GuanQiaMaxId);
			maxCampaginId = maxGuanKa.chapterId;
			updateBinding("mapsInfo");
		}
		
		/**
		 * 根据章节取得数据结构数据，并且设置当前可以打的最大章节编号
		 * @param nCampaignId
		 * @param lastOpenIndex
		 * @return 
		 * 
		 */		
		public List<BattleMapVO> getMaps(int nCampaignId, out int lastOpenIndex)
		{
			// Starts at -1, so a chapter with no open maps reports -1.
			int nIndexMax = -1;
				
			List<CMapVO> maps = m_allNormalMaps;
			List<BattleMapVO> resultAll = new List<BattleMapVO>();
			
			int nMapMaxId = mapsInfo.GuanQiaMaxId;
			
			// Result order follows the map table's enumeration order, filtered to the requested
			// chapter.
			foreach(CMapVO mapVO in maps)
			{
				if(mapVO.chapterId == nCampaignId)
				{
					BattleMapVO voResult = new BattleMapVO();
					voResult.mapVO = mapVO;
					// Example: with GuanQiaMaxId 103 and chapter maps 101 to 105, maps 101, 102
					// and 103 are open. Only 101 and 102 can be swept, because the newest open map
					// must be beaten first. lastOpenIndex becomes 2.
					if(mapVO.id <= nMapMaxId)
					{
						voResult.isOpen = true;
						voResult.canSweepBoss = mapVO.id < nMapMaxId ? true : false;
						nIndexMax ++;
					}else
					{
						voResult.isOpen = false;
					}
					resultAll.Add(voResult);
				}
			}
			
			lastOpenIndex = nIndexMax;
			return resultAll;
		}
		
		/**
		 * 请求战报
		 */
		public void requestBattle()
		{
			NGUIDebug.Log("====开始请求战报-Model===="+m_mainModel);
			MsgFightData msg = new MsgFightData();
			msg.CharacterId = CharacterId;
			
			// With nothing queued, FightType keeps the message's default value, and BossGuanQia,
			// RivalId and the team fields are left unset.
			if(m_nextMap != null)
			{
				msg.FightType = m_nextMap.battleType;
				switch(m_nextMap.battleType)
				{
					case StartMapBattleVO.TYPE_BossBattle:
						msg.BossGuanQia = m_nextMap.battleMap.mapVO.id;
						break;
					case StartMapBattleVO.TYPE_ArenaVsBattle:
						msg.RivalId = m_nextMap.arenaTarget.Enemy.Id;
						break;
					
					case StartMapBattleVO.TYPE_TeamBattle:
						msg.TeamMember.AddRange(m_nextMap.teamMember);
						msg.TeamFightGuanQia = m_nextMap.teamGuanKa;
						msg.TeamFightDifficulty = m_nextMap.teamDifficulty;
						break;
				}
			}
			
			// Recorded before sending so battleType answers for the fight in flight.
			m_nCurrentBattleType = msg.FightType;
			sendSocket(SocketCommands.BATTLE_RESULT,msg);
		}
		
		/// <summary>
		/// Timer callback; it ignores its argument and simply re-sends the fight request.
		/// </summary>
		private void reStartBattle(object obj)
		{
			requestBattle();
		}
		
		/// <summary>
		/// Central handler for a fight result. A failed reply drops the queued target and retries
		/// after 15 seconds. A successful reply updates level progress, decides per fight type
		/// whether the target stays queued, and always ends by playing the battle.
		/// </summary>
		private void _onBattleReceived(SocketReceivedCommandCell cell)
		{
			MsgFightResult msg = cell.getData<MsgFightResult>();
			if(msg.Result == "FALSE")
			{
				// Both failure branches clear m_nextMap, so the retry falls back to a default
				// fight. Only the world boss branch also clears the tip.
				if(m_nextMap != null && m_nextMap.battleType == StartMapBattleVO.TYPE_WroldBoss)
				{
					m_nextMap = null;
					nextMapTip = null;
					PopUpTextManager.getInstance().add("世界BOSS战已经结束\n15秒后自动重新请求战斗");
				}else
				{
					PopUpTextManager.getInstance().add("战场数据出错:" + msg.ResultInfo + "\n15秒后自动重新请求战斗");
					m_nextMap = null;
				}
				
				// The delay is in milliseconds: 15000 gives the 15 seconds shown to the player.
				WTimerManager.Instance.addTimeout(reStartBattle,15000u, null);
				return;
			}
			//更新当前关卡
			if(msg.GuanQia != 0)
			{
				// A GuanQia of 0 means no level change. GameMaxLevel only grows, so moving back to
				// an earlier level keeps the maximum.
				if(m_mainModel.roleInfo.GameLevel != msg.GuanQia)
				{
					m_mainModel.roleInfo.GameLevel = msg.GuanQia;
					if(m_mainModel.roleInfo.GameMaxLevel < msg.GuanQia)
						m_mainModel.roleInfo.GameMaxLevel = msg.GuanQia;
				}
					
				setCurrentMapId(msg.GuanQia);
			}
			
			bool bClearNextMapTip = true;
			if(m_nextMap != null)
			{
				// finishedMap keeps the finished battle's target after m_nextMap is cleared, so the
				// type checks below still see it.
				StartMapBattleVO finishedMap = m_nextMap;

				// A world boss target stays queued after every fight, so fights keep going until
				// sync, failure or a new switch clears it. All other targets are used once.
				if(m_nextMap.battleType != StartMapBattleVO.TYPE_WroldBoss)
					m_nextMap = null;
				
				if(finishedMap.battleType == StartMapBattleVO.TYPE_BossBattle)
				{
					m_mainModel.fightBossTimes = msg.FightBossTimes;
					
					if(msg.FResult == MsgFightResult.FightResult.WIN)
					{
						// Locks map info after a boss win, so requestMapInfo sends nothing until
						// unlockMapInfo is called.
						m_bNeedLockMapInfo = true;
					}
				}else if(finishedMap.battleType == StartMapBattleVO.TYPE_HeroTower)
				{
					// Stores the layer just fought before the win increments it, so views can show
					// the layer that was played.
					heroTowerLayerOnFighting = m_CurrentHeroLayer;
					if(msg.FResult == MsgFightResult.FightResult.WIN)
					{
						m_CurrentHeroLayer++;
						// Example: with MaxTowerLayer 10, a win on layer 10 makes the copy 11 and
						// dequeues the tower. A win on layer 9 makes it 10, and the tower is
						// re-queued only while heroAutoFighting is set.
						if(m_CurrentHeroLayer > mvcCharge.fetchModel<HeroTowerModel>().MaxTowerLayer)
						{
							m_nextMap = null;
							nextMapTip = "下一场回到普通战斗";
						}else
						{
							if(heroAutoFighting)
							{
								m_nextMap = finishedMap;
								bClearNextMapTip = false;
								nextMapTip = "下一场挑战武神塔:【第" + m_CurrentHeroLayer + "层】";
							}
						}
					}
				}else if(finishedMap.battleType == StartMapBattleVO.TYPE_TeamBattle)
				{
					// After team or beast fights, the owning module's data is re-requested so its
					// views refresh.
					mvcCharge.fetchModel<DragonCityModel>().requestTeamFightInfo();
				}else if(finishedMap.battleType == StartMapBattleVO.TYPE_BeastFam)
				{
					mvcCharge.fetchModel<GodMonsterModel>().requestBeastFam();
				}
			}
			
			// Only the auto tower path keeps its new tip; every other successful result clears
			// nextMapTip.
			if(bClearNextMapTip)
			{
				nextMapTip = null;
			}
			
			this.sendCommand<PlayBattleCommand>(msg);
		}
		
		/**
		 * 请求快速结算报告
		 * @param fightType
		 */		
		public void requestFightReport(int fightType)
		{
			MsgFastFightData msg = new MsgFastFightData();
			msg.FightType = fightType;
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.FAST_FIGHT_REPORT,msg);
		}
		
		private void _onFightReport(SocketReceivedCommandCell cell)
		{
			MsgFastFightResult msg = cell.getData<MsgFastFightResult>();
			this.sendCommand<BattleReportShowCommand>(msg);
		}
		
		/**
		 * 请求开启世界BOSS战
		 */
		public void requestEnterWorldBoss(StartMapBattleVO vo)
		{
			WorldBossVO = vo;
			MsgEnterInWordBossData msg = new MsgEnterInWordBossData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.ENTER_WORLD_BOSS,msg);
		}
		
		private void _onEnterWorldBoss(SocketReceivedCommandCell cell)
		{
			MsgSyncWorldBossStatusResult data = cell.getData<MsgSyncWorldBossStatusResult>();
			
			// On entry: queue the world boss as the repeating target, fetch boss info, reset the
			// quitting flag and any held event buff, then open the battle window.
			if(data.Result == "TRUE")
			{
				requestSwitchMap(WorldBossVO);	
				
				requestWorldBossInfo();
				
				WorldBossQuitting = false;//退出清空
				
				eventBuffInfo = null;//退出清空Buff
				
				this.sendCommand<OpenWindowCommand>(new WindowVO("BattleWindow", null));
			}else
			{
				MsgBox.alert(data.ResultMsg,"提示", null, string.Empty, null);
			}
		}
		
		/**
		 * 请求世界BOSS的基本信息
		 */
		private void requestWorldBossInfo()
		{
			MsgGetWorldBossInfoData msg = new MsgGetWorldBossInfoData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.GET_WORLD_BOSS_INFO,msg);
		}
		/**
		 * 接收到世界BOSS的基本信息
		 * @param cell
		 * 
		 */		
		private void _onWorldBossInfoResult(SocketReceivedCommandCell cell)
		{
			WorldBossInfoData = cell.getData<MsgGetWorldBossInfoResult>();
			if(WorldBossInfoData.Result == "TRUE")
			{
				// Cheer counts from the info reply are copied only into an existing cheer result;
				// before any cheer reply WorldBossCheer is null and nothing is updated.
				if(WorldBossCheer != null)
				{
					WorldBossCheer.CheerCounts = WorldBossInfoData.CheerCounts;
				}
			}else
			{
				MsgBox.alert(WorldBossInfoData.ResultMsg,"世界BOSS基本信息返回", null, string.Empty, null);
			}
		}
		
		/**
		 * 接收到世界BOSS同步
		 */
		private void _onWorldBossSync(SocketReceivedCommandCell cell)
		{
			SyncWorldBossStatus = cell.getData<MsgSyncWorldBossStatusResult>();
			if(SyncWorldBossStatus.Result == "TRUE")
			{
				updateBinding("SyncWorldBossStatus");
				// IsAlive 0 resets the queued target to normal fights, which ends the repeating
				// world boss loop.
				if(SyncWorldBossStatus.IsAlive == 0)//世界BOSS已经复活
				{
					requestSwitchMap(null);
				}
			}
		}
		
		/**
		 * 请求关闭世界BOSS结算
		 */
		public void requestWorldBossQuit()
		{
			MsgEnterOutWordBossData msg = new MsgEnterOutWordBossData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.WORLD_BOSS_QUIT,msg);
		}
		/// <summary>
		/// Only failures are shown; a successful quit changes no state here.
		/// </summary>
		private void _onWorldBossQuitResult(SocketReceivedCommandCell cell)
		{
			MsgEnterOutWordBossResult data = cell.getData<MsgEnterOutWordBossResult>();
			if(data.Result != "TRUE")
			{
				MsgBox.alert(data.ResultMsg,"世界BOSS基本信息返回", null, string.Empty, null);
			}
		}
		
		/**
		 * 请求BOSS前十
		 */
		public void requestWorldBossRanklist()
		{
			MsgGetWorldBossTopTenData msg = new MsgGetWorldBossTopTenData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.WORLD_BOSS_TOPTEN,msg);
		}
		/**
		 * 接收到BOSS前十
		 * @param cell
		 * 
		 */		
		private void _onWorldBossTopTen(SocketReceivedCommandCell cell)
		{
			WorldBossTopTen = cell.getData<MsgGetWorldBossTopTenResult>();
			if(WorldBossTopTen.Result == "TRUE")
			{
				updateBinding("WorldBossTopTen");
			}else
			{
				MsgBox.alert(WorldBossTopTen.ResultMsg,"排名出错", null, string.Empty, null);
			}
		}
		
		
		/**
		 * 请求世界BOSS战 加油呼声
		 */
		public void requestWorldBossCheer()
		{
			MsgWorldBossCheerData msg = new MsgWorldBossCheerData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.WORLD_BOSS_CHEER,msg);
		}
		/**
		 *　世界BOSS战 加油呼声 返回 
		 * @param cell
		 * 
		 */		
		private void _onWorldBossCheerResult(SocketReceivedCommandCell cell)
		{
			// A failed cheer reply keeps the previous WorldBossCheer unchanged.
			MsgWorldBossCheerResult data = cell.getData<MsgWorldBossCheerResult>();
			if(data.Result == "TRUE")
			{
				WorldBossCheer = data;
				updateBinding("WorldBossCheer");
			}else
			{
				PopUpTextManager.getInstance().add(data.ResultMsg);
			}
		}
		
		
		/**
		 * 请求世界BOSS战 复活
		 */
		public void requestWorldBossRevive()
		{
			MsgWorldBossReviveData msg = new MsgWorldBossReviveData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.WORLD_BOSS_REVIVE,msg);
		}
		/**
		 *　世界BOSS战 复活 返回 
		 * @param cell
		 * 
		 */		
		private void _onWorldBossReviveResult(SocketReceivedCommandCell cell)
		{
			MsgWorldBossReviveResult data = cell.getData<MsgWorldBossReviveResult>();
			if(data.Result == "TRUE")
			{
				// After a successful revive, the running battle is stopped and a new one is
				// requested through BattleControl.
				BattleControl.Instance.stopAndRequestNewBattle();
			}else
			{
				MsgBox.alert(data.ResultMsg,"复活出错", null, string.Empty, null);
			}
		}
		
		/// <summary>
		/// Stores the server's in-battle sync and notifies views bound to SyncFightInfo.
		/// </summary>
		private void _onSyncBattleInfo(SocketReceivedCommandCell cell)
		{
			SyncFightInfo  = cell.getData<MsgSyncFightInfoResult>();
			updateBinding("SyncFightInfo");
		}
		
		private void _onBattleEventInfo(SocketReceivedCommandCell cell)
		{
			eventInfo = cell.getData<MsgEventsInfoResult>();
		}


		/// <summary>
		/// True only while a world boss target is queued, which lasts from entry until sync,
		/// failure or a switch clears it.
		/// </summary>
		public bool getWorldBossIsFighting()
		{
			if(m_nextMap != null && m_nextMap.battleType == StartMapBattleVO.TYPE_WroldBoss)
			{
				return true;
			}
			
			return false;
		}
		public void requestBattleEvent()
		{
			MsgEventsData msg = new MsgEventsData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.BATTLE_EVENT_RECIVE,msg);
		}
		private void _onGetedBattleEvent(SocketReceivedCommandCell cell)
		{
			// The reply is stored before the result check, so views reading eventOpenData may see
			// a failed reply even though no binding update is sent.
			eventOpenData = cell.getData<MsgEventsResult>();
			if(eventOpenData.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add("[FF2F2F] 战斗事件,出错了[-]");
				return;
			}
			// Resets the ghost tally on each successful event reply.
			ghostTotal = 0;
			// Event type 1 with loot refreshes the bag so the looted items appear.
			if(eventOpenData.EventType == 1&& eventOpenData.EventChests.LootInfo.Count>0)
			{	
				mvcCharge.fetchModel<BagModel>().requestBagInfo();
			}
			updateBinding("eventOpenData");
		}
		//战斗事件buff接收
		private void _onReciveBattleEventBuff(SocketReceivedCommandCell cell)
		{
			eventBuffInfo = cell.getData<MsgEventsBuffResult>();
		}
		
		public CbuffVO getEventBuffInfo()
		{
			CbuffDBModel cBuffmodel = mvcCharge.fetchModel<CbuffDBModel>();
			// The buff is returned only while rounds are left on it; at zero rounds, or before any
			// buff has arrived, it counts as ended and null is returned.
			if(eventBuffInfo != null && eventBuffInfo.EventBuff.BuffRound > 0)//战斗结束Buff取消
			{
				return cBuffmodel.getCbuffVO(eventBuffInfo.EventBuff.BuffId);
			}
			return null;
		}
		
		/**
		 * 请求自动战斗设置数据 
		 */
		public void requestBattleSetting()
		{
			MsgGetAutoFightIngoData msg = new MsgGetAutoFightIngoData();
			msg.CharacterId = CharacterId;
			sendSocket(SocketCommands.GET_BATTLE_SETTING,msg);
		}
		/**
		 * 接收到自动战斗设置数据 
		 * @param cell
		 */		
		private void _onBattleSettingReport(SocketReceivedCommandCell cell)
		{
			// Only a successful reply opens the settings flow through BattleSettingCommand.
			MsgGetAutoFightIngoResult msg = cell.getData<MsgGetAutoFightIngoResult>();
			if(msg.Result == "TRUE")
			{
				this.sendCommand<BattleSettingCommand>(msg);
			}else
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + msg.Result + "[-]");
			}
		}
		/**
		 * 请求提交战斗设置的改变 
		 * @param setting
		 */
		public void requestBattleSettingCommit(MsgSetAutoFightInfoData setting){
			// Stamps the character id into the caller's message before sending it.
			setting.CharacterId = CharacterId;
			sendSocket(SocketCommands.SET_BATTLE_SETTING, setting);
		}
		private void BattleSettingCommitResult(SocketReceivedCommandCell cell){
			MsgSetAutoFightInfoResult data = cell.getData<MsgSetAutoFightInfoResult>();
			if(data.Result == "TRUE")
			{
				PopUpTextManager.getInstance().add("保存成功！");
			}else
			{
				PopUpTextManager.getInstance().add("[FF2F2F]" + data.Result + "[-]");
			}
		}
		
		/// <summary>
		/// Needs maxCampaginId from a MAP_INFO reply; any chapter up to and including it counts as
		/// open.
		/// </summary>
		public bool isCampainOpen(int n)
		{
			return n <= maxCampaginId;
		}
		
		/**
		 * 取得当前PVE战斗类型的章节
		 * @return 
		 * 
		 */		
		public int getCurrentFightCampaginId()
		{
			// Falls back to the highest open chapter when no current map is known or its chapter
			// id is 0.
			if(pveMapVO == null)return maxCampaginId;
			if(pveMapVO.chapterId == 0)return maxCampaginId;
			return pveMapVO.chapterId;
		}
		
		public bool canFightBoss()
		{
			return m_mainModel.fightBossTimes > 0;
		}
		
		public int getBossTimesRemined()
		{
			return m_mainModel.fightBossTimes;
		}
		
		/**
		 * 请求使用一张boss券 
		 * @param vo
		 */
		public void requestUseBossItem(StartMapBattleVO vo)
		{
			// Stored before the request; _onUseBossItem uses it to start the fight once the server
			// accepts the ticket.
			m_voStartForBossTicket = vo;
			
			MsgAddFightBossTimesData msg = new MsgAddFightBossTimesData();
			msg.CharacterId = m_mainModel.roleId;
			sendSocket(SocketCommands.USE_BOSS_ITEM,msg);
		}
		
		/// <summary>
		/// Cooldown is the stand time minus the number of attacks, never below 5, plus 3 after a
		/// loss. Example: standTime 12 and nFights 4 give 8, or 11 after a loss. standTime 3 and
		/// nFights 4 give 5.
		/// </summary>
		public uint getWaittingTime(int battleType, bool win, int standTime, uint nFights, uint delay)
		{
			float nResult = Mathf.Max(standTime - (float)nFights, 5f);//战斗显示时间时分钟,因为寻找2秒一帧，这里换算
			if(!win)
			{
				nResult += 3f;//死亡后增加三秒冷却时间
			}
			NGUIDebug.Log("战斗类型"+battleType+"是否胜利"+win+"战斗总时间"+standTime+"出手次数"+nFights+"计算CD"+nResult);
			return (uint)nResult;
		}
		
		/**
		 * 获取换地图需要的等待时间
		 * @param battleType
		 * @param win 是否胜利
		 * @param nRounds 使用轮次
		 * @return 
		 * 
		 */		
		public uint getWaittingTime(int battleType, bool win, int nRounds)
		{
			// Arena and world boss fights use fixed timing rows. Other fights use a row chosen by
			// role level in steps of ten.
			int nRowId;
			if(battleType == StartMapBattleVO.TYPE_ArenaVsBattle)
			{
				nRowId = 1001;
			}else if(battleType == StartMapBattleVO.TYPE_WroldBoss)
			{
				nRowId = 1002;
			}else
			{
				// Rounds the level up to a multiple of ten using integer division: level 25 gives
				// 30, level 10 gives 10, level 1 gives 10.
				nRowId = (m_mainModel.roleInfo.Level - 1)/10 * 10  + 10;
			}
			
			int nResult;
			CBattleTimeVO vo = m_battleTimeDB.getCBattleTimeVO(nRowId);
			
			// Only level-based rows scale with rounds; fixed rows always use baseTime.
			if(nRowId < 1000)
			{
				// Each round above baseRounds takes one second off, down to miniTime. Each round
				// below adds one, up to maxTime. Example: with baseTime 20 and baseRounds 5, 7
				// rounds give 18 and 3 rounds give 22, before clamping.
				if(nRounds == vo.baseRounds)
				{
					nResult = vo.baseTime;
				}else if(nRounds > vo.baseRounds)//每多1轮
				{
					nResult = vo.baseTime - (nRounds - vo.baseRounds);
					nResult = nResult > vo.miniTime ? nResult : vo.miniTime;
				}else
				{
					nResult = vo.baseTime - (nRounds - vo.baseRounds);
					nResult = nResult < vo.maxTime ? nResult : vo.maxTime;
				}
			}else
			{
				nResult = vo.baseTime;
			}
			
			// A loss adds the row's addByDead before the int is cast to uint.
			if(!win)nResult += vo.addByDead;
			return (uint)nResult;
		}
		
		/**
		 * 使用辅助地图信息
		 * @param voMap
		 */
		public void tryFightMap(BattleMapVO voMap, bool isBoss)
		{
			if(!voMap.isOpen)
			{
				PopUpTextManager.getInstance().add("关卡尚未开启，无法挑战");
				return;
			}
			
			if(isBoss)
			{
				if(m_mainModel.level < voMap.mapVO.needLevel)
				{
					PopUpTextManager.getInstance().add("等级不够，无法挑战");
				}else if(canFightBoss())
				{
					StartMapBattleVO vo = _getBattleStartVO(isBoss,voMap);
					this.sendCommand<StartMapBattleCommand>(vo);
				}else
				{
					MsgBox.ask("今日免费挑战boss次数已用完,是否使用BOSS挑战券?","温馨提示",_decideUserBossItem,string.Empty,voMap);
				}
			}else
			{
				StartMapBattleVO vo = _getBattleStartVO(isBoss,voMap);
				this.sendCommand<StartMapBattleCommand>(vo);
			}
		}
		
		/// <summary>
		/// Dialog callback: only button 2 continues. The item count is checked locally before
		/// requestUseBossItem sends the server request.
		/// </summary>
		private void _decideUserBossItem(int button,object objParams){
			if(button == 2)
			{
				BagModel bagModel = mvcCharge.fetchModel<BagModel>();
				if(bagModel.getItemCounts(500003) <= 0)
				{
					PopUpTextManager.getInstance().add("BOSS挑战券的数量不足");
				}else
				{
					requestUseBossItem(_getBattleStartVO(true,(BattleMapVO)objParams));
				}
			}
		}
		
		/// <summary>
		/// Builds a start request for the given map, marked as either a boss fight or a normal
		/// fight.
		/// </summary>
		private StartMapBattleVO _getBattleStartVO(bool isBoss, BattleMapVO data)
		{
			StartMapBattleVO vo = new StartMapBattleVO();
			vo.battleMap = data;
			if(isBoss)
			{
				vo.battleType = StartMapBattleVO.TYPE_BossBattle;
			}else
			{
				vo.battleType = StartMapBattleVO.TYPE_RmrmalBattle;
			}
			return vo;
		}
		
		////////////////////////扫荡///////////////////////
		public void requestSweepBoss(StartMapBattleVO vo)
		{
			MsgFastFightBossData msg = new MsgFastFightBossData();
			msg.CharacterId = m_mainModel.roleId;
			msg.BossGuanQia = vo.battleMap.mapVO.id;
			sendSocket(SocketCommands.SWEEP_BOSS, msg);
		}
		
		/**
		 * 获取物品名和品质做 
		 * @param id 物品ID
		 * @param qty 品质
		 * @param cnt 数量
		 * @return 
		 */
		public string getItemName(int id,int qty,int cnt)
		{
			CEquipmentVO vo = m_equipDB.getCEquipmentVO(id);
			if(vo != null)
			{
				return Utils.getRichColorTextByQuality(vo.name + "x" + cnt,qty);
			}
			return "缺" + id;
		}
		
		//===============DATA BINDING UNIT==============
		private StartMapBattleVO m_nextMap;
		/// <summary>
		/// Set by requestSwitchMap and _onBattleReceived; null means no pending change is shown.
		/// </summary>
		public string nextMapTip;					//在UI上显示信息的属性
		/**
		 * 世界BOSS数据绑定属性 
		 */		
		public MsgSyncWorldBossStatusResult SyncWorldBossStatus;
		/// <summary>
		/// Replaced only by successful cheer replies. Boss info replies update its CheerCounts in
		/// place.
		/// </summary>
		public MsgWorldBossCheerResult WorldBossCheer;
		/**
		 * 世界BOSS数据绑定属性 
		 */		
		public MsgGetWorldBossTopTenResult WorldBossTopTen;
		/**
		 * 世界BOSS数据绑定属性 
		 */		
		public MsgGetWorldBossInfoResult WorldBossInfoData;
		
		/// <summary>
		/// Cleared on each successful world boss entry.
		/// </summary>
		public bool WorldBossQuitting = false;//正在退出状态，决定是否弹出退出通知
		
		/**
		 * 统计累计幽灵人的总数
		 */		
		public int ghostTotal = 0;
		
		/**
		 * 存储多个PVE类型的地图信息 
		 */		
		public MsgGuanQiaResult mapsInfo;
		
		//预存数据，不需要绑定界面
		private MainModel m_mainModel;
		private CBattleTimeDBModel m_battleTimeDB;
		private CEquipmentDBModel m_equipDB;
		/// <summary>
		/// Derived from the chapter of GuanQiaMaxId in each MAP_INFO reply.
		/// </summary>
		public int maxCampaginId;			//目前可以打的最大章节编号
		/// <summary>
		/// Holds a pending ticket fight between requestUseBossItem and its reply.
		/// </summary>
		private StartMapBattleVO m_voStartForBossTicket = null;
		private StartMapBattleVO WorldBossVO;
		public CMapDBModel mapDB;				//数据库map表
		private List<CMapVO> m_allNormalMaps;		//备份出所有的小怪地图数据
		private List<CMapVO> m_allAdvMaps;			//备份出所有的BOSS地图数据
		/// <summary>
		/// Updated from MAP_INFO replies, from fight results whose GuanQia is non-zero, and from
		/// setCurrentMapId.
		/// </summary>
		public CMapVO pveMapVO;					//当前玩家打的最大的普通关卡
		public CMapVO heroMapVO;				//武神塔中下一关的地图数据
		public bool heroAutoFighting;		//武神塔是否自动战斗中
		public CMapVO DragonMapVO;				//组队战中下一关的地图ID
		public string DragonMapName;
		
		public MsgEventsInfoResult eventInfo;					//h血战报告中的战斗事件信息
		public MsgEventsBuffResult eventBuffInfo;				//h血战报告中的战斗事件Buff信息
		public MsgEventsResult eventOpenData;					//h血战报告中的战斗事件打开宝箱数据
		public MsgSyncFightInfoResult SyncFightInfo;			//h血战报告中的服务器同步信息
		
		
		private int CharacterId = 0;							//玩家的角色ID
		/// <summary>
		/// Seeded from HeroTowerModel bindings and incremented locally after tower wins.
		/// </summary>
		private int m_CurrentHeroLayer;							//玩家当前爬到武神塔层数
		public int heroTowerLayerOnFighting;							//玩家正在战斗中的武神塔层数
		
		/// <summary>
		/// True after a boss win until unlockMapInfo clears it; while set, requestMapInfo sends
		/// nothing.
		/// </summary>
		private bool m_bNeedLockMapInfo = false;			//是否锁定关卡信息的更新
		
		/// <summary>
		/// Written by requestBattle and exposed read-only through battleType.
		/// </summary>
		private int m_nCurrentBattleType;//当前战斗类型
	}
}
