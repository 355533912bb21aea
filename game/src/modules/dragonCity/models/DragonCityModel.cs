/*
 * Holds the team-fight state: the fight summary, the candidate member list, and the member ids
 * picked for a fight. It exchanges three socket messages to keep them current. Each reply is
 * stored, checked for Result "TRUE" and published through updateBinding so bound views redraw; on
 * failure the server's ResultMsg is shown. The attempt cap maxTimes is the VIP teamFight bonus
 * plus a base count read in _initModel. While attempts are below the cap, a timer counts down one
 * hour from TeamFightRecoveryStartTime and requests the summary again when it reaches zero.
 */
using System;
using System.Collections.Generic;
using teltabex.assistant.manager;
using teltabex.assistants.ui;
using game.common.model;
using teltabex.mvc;
using game.modules.battle.model;
using game.modules.battle.model.vo;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.drawDragon.model;
using game.modules.mainModule.model;
using game.modules.mainModule.model.vo;
using game.service.business;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using game.modules.store.model;
using game.common.utils;

namespace game.modules.dragonCity.models
{
    public class DragonCityModel : BradaVikModel
    {
        public MsgGetTeamFightResult DragonCityInfo;
        public MsgRefreshTeamMemberResult DragonCityMember;
        public MsgResetTeamFightResult ResetBackInfo;
        public List<int> fightMemberIds;
        /// <summary>
        /// Set by a refresh and cleared by its reply, so only that reply shows the refresh toast.
        /// </summary>
        private bool m_bRefresh = false;
		private WTimer m_CDTime;
		private int m_nBaseTimes;
		public int maxTimes;

		private int m_leftCDTime;
		/// <summary>
		/// Each assignment fires the leftCDTime binding, so views are notified on every timer tick.
		/// </summary>
		public int leftCDTime
		{
			get {return m_leftCDTime;}
			set {m_leftCDTime = value; updateBinding("leftCDTime");}
		}

		protected override void _initModel()
		{
			base._initModel();
            addSocketCallBack(SocketCommands.TEAM_FIGHT, _onGetedTeamFightInfo);
            addSocketCallBack(SocketCommands.TEAM_MEMBER, _onGetedTeamMember);
            addSocketCallBack(SocketCommands.TEAM_RESET, _onResetTeam);
			// Entry 73 from StoreModel supplies the base attempt count, to which maxTimes adds the
			// VIP bonus.
			CSystemConfigVO teamConfig = mvcCharge.fetchModel<StoreModel>().GetExpendTimesInfo(73);
			m_nBaseTimes = teamConfig.canUseTimes;

			WTimerCallBack timerCallBack = new WTimerCallBack();
			timerCallBack.onRunning = _timeUpdate;
			m_CDTime = new WTimer(1000, 0, false, timerCallBack);
		}

		public void requestTeamFightInfo()
		{
			var data = new MsgGetTeamFightData();
			data.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			this.sendSocket(SocketCommands.TEAM_FIGHT, data);
		}
		public void requestMemberInfo()
		{
            var data = new MsgRefreshTeamMemberData();
            data.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			this.sendSocket(SocketCommands.TEAM_MEMBER, data);
		}
        /// <summary>
        /// Sends the same message as requestMemberInfo. Only the flag differs, so only this path
        /// shows the success message.
        /// </summary>
        public void requestRefreshTeam()
        {
            m_bRefresh = true;
            var data = new MsgRefreshTeamMemberData();
            data.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
            this.sendSocket(SocketCommands.TEAM_MEMBER, data);
        }

        private void _onGetedTeamFightInfo(SocketReceivedCommandCell cell)
        {
			this.DragonCityInfo = cell.getData<MsgGetTeamFightResult>();
			if (this.DragonCityInfo.Result == "TRUE")
			{
				VIPVO vipInfo = mvcCharge.fetchModel<MainModel>().vipInfo;
				// For example, a base of 3 and a VIP teamFight of 2 give maxTimes 5. With
				// TeamFightResidue 4, the recovery timer starts.
				maxTimes = vipInfo.cdata.teamFight + m_nBaseTimes;
				this.updateBinding("DragonCityInfo");

				if(this.DragonCityInfo.TeamFightResidue < maxTimes)
				{
					m_CDTime.start();
				}
			}
			else
				PopUpTextManager.getInstance().add(this.DragonCityInfo.ResultMsg);
        }
        private void _onGetedTeamMember(SocketReceivedCommandCell cell)
        {
            this.DragonCityMember = cell.getData<MsgRefreshTeamMemberResult>();
            // Any earlier selection refers to the previous list, so it is dropped before the new
            // list is published.
            fightMemberIds = null;
            if (this.DragonCityMember.Result == "TRUE")
            {
                updateBinding("DragonCityMember");
                if(m_bRefresh==true){
                    PopUpTextManager.getInstance().add("[00FF00]刷新成功[-]");
                    m_bRefresh = false;
                }
            }else
                PopUpTextManager.getInstance().add(this.DragonCityMember.ResultMsg);
        }

        public void requestResetTeam()
        {
            var data = new MsgResetTeamFightData();
            data.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
            this.sendSocket(SocketCommands.TEAM_RESET, data);
        }
        private void _onResetTeam(SocketReceivedCommandCell cell)
        {
            this.ResetBackInfo = cell.getData<MsgResetTeamFightResult>();
            if (this.ResetBackInfo.Result == "TRUE")
            {
                // Only the three counters are copied into DragonCityInfo, which must already be
                // loaded. Views are notified through the ResetBackInfo binding, not
                // DragonCityInfo.
                DragonCityInfo.TeamFightResidue = ResetBackInfo.TeamFightResidue;
                DragonCityInfo.TeamResetFreeResidue = ResetBackInfo.TeamResetFreeResidue;
                DragonCityInfo.TeamResetResidue = ResetBackInfo.TeamResetResidue;

                this.updateBinding("ResetBackInfo");
            }
            else
                PopUpTextManager.getInstance().add(this.ResetBackInfo.ResultMsg);
        }

        /// <summary>
        /// Searches FightDatas linearly by TeamFightGuanQia. Returns null when the summary has no
        /// fight data or no entry matches.
        /// </summary>
        public StructTeamFightData.TeamFightData getTeamStageDataByID(int id)
        {
			if (this.DragonCityInfo.TeamFightData == null)
				return null;
			foreach (StructTeamFightData.TeamFightData pack in this.DragonCityInfo.TeamFightData.FightDatas)
			{
                if (pack.TeamFightGuanQia == id)
                {
                    return pack;
                }
            }
            return null;
        }

		public void startFight(int difficulty, int mapId)
		{
            // DragonCityInfo must already be loaded. Zero remaining attempts stops the fight
            // before any member check.
            if (DragonCityInfo.TeamFightResidue == 0)
            {
                PopUpTextManager.getInstance().add("[FF0000]当前挑战次数已用完[-]");
                return;
            }
			// A null list means nobody has been picked since the last member refresh. The member
			// cells cap the list at two, so only exactly two picks pass this check.
			if (this.fightMemberIds == null || this.fightMemberIds.Count < 2)
			{
                PopUpTextManager.getInstance().add("[FF0000]至少需要2位队友才能挑战[-]");
                return;
            }

            StartMapBattleVO vo = new StartMapBattleVO();
            vo.battleType = StartMapBattleVO.TYPE_TeamBattle;
			vo.teamDifficulty = difficulty;
			vo.teamMember = fightMemberIds;
			vo.teamGuanKa = mapId;
			vo.battleMap = new BattleMapVO();
			vo.battleMap.mapVO = mvcCharge.fetchModel<CMapDBModel>().getCMapVO(mapId);

            this.sendCommand<game.modules.map.commands.StartMapBattleCommand>(vo);
		}
		/// <summary>
		/// When the countdown ends, the timer stops and the summary is requested again. Its reply
		/// restarts the timer if attempts are still below maxTimes.
		/// </summary>
		private void _timeUpdate(object para)
		{
			_calcLeftCD();
			if(m_leftCDTime==0)
			{
				m_CDTime.stop();
				if(DragonCityInfo.TeamFightResidue < maxTimes)
				{
					requestTeamFightInfo();
				}
			}
		}
		private void _calcLeftCD()
		{
			int startTime = this.DragonCityInfo.TeamFightRecoveryStartTime;
			int nowTime = ServerTime.getServerTime();
			int elapsedTime = nowTime - startTime;
			// Recovery takes one hour. If recovery started 1000 seconds ago, leftCDTime becomes
			// 2600; it never goes below 0.
			leftCDTime = Math.Max(0, 60*60 - elapsedTime);
		}
		
		/// <summary>
		/// The timer is disposed and set to null so no tick reaches a torn-down model.
		/// </summary>
		public override void dispose()
		{
			if (m_CDTime != null)
			{
				m_CDTime.dispose();
				m_CDTime = null;
			}
			base.dispose();
		}
    }
}
