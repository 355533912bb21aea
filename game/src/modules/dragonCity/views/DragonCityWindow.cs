/*
 * Shows the team-fight screen: a stage list built from the team fight table, the candidate member
 * list, and an attempts label with a recovery countdown. show binds four model properties and
 * requests fresh data. dispose removes the same bindings and clears the member selection held in
 * the model.
 */
using System.Collections.Generic;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.display;
using teltabex.mvc;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.dragonCity.models;
using game.modules.loginModule.commands;
using game.modules.mainModule.model;
using game.modules.mainModule.model.vo;
using game.common.utils;
using game.common.vo;
using game.modules.store.model;

namespace game.modules.dragonCity.views
{
    public class DragonCityWindow : WExclusionaryWindow
    {
        public UILabel fightCount;
        public WDynamicList listStage;
        public WDynamicList listMember;
        private DragonCityModel m_dcModel;
        private List<ObjectVO> m_cdata;
        protected override void Start()
        {
            base.Start();
        }

        public override void show(object param = null)
        {
            base.show(param);
            m_dcModel = mvcCharge.fetchModel<DragonCityModel>();
            m_dcModel.addDataBinding(_onInfo, "DragonCityInfo");
            m_dcModel.addDataBinding(_onMember, "DragonCityMember");
            m_dcModel.addDataBinding(_onInfoReset, "ResetBackInfo");
            m_dcModel.addDataBinding(_timeUpdate, "leftCDTime");

            listMember.setArrangeMethod(280, false);
            listStage.setArrangeMethod(210, true);

            m_dcModel.requestTeamFightInfo();
			// The member list is cached in the model, so it is fetched once and reused when the
			// window opens again.
			if (m_dcModel.DragonCityMember == null)
				m_dcModel.requestMemberInfo();
			else
				_onMember(null);
        }
		
		public override void dispose()
		{
            // Clearing fightMemberIds here drops any picks made while the window was open.
            m_dcModel.fightMemberIds = null;
            m_dcModel.removeDataBinding(_onInfo, "DragonCityInfo");
            m_dcModel.removeDataBinding(_onMember, "DragonCityMember");
            m_dcModel.removeDataBinding(_onInfoReset, "ResetBackInfo");
            m_dcModel.removeDataBinding(_timeUpdate, "leftCDTime");
			m_dcModel = null;

			base.dispose();
		}


        private void _onMember(object objData)
        {
			listMember.setDataSource(m_dcModel.DragonCityMember.Teams.ToArray());
        }

        private void _onInfo(object objData)
        {
            _refreshView(false);
			_timeUpdate(null);
        }
        private void _onInfoReset(object objData)
        {
            _refreshView(true);
        }

        /// <summary>
        /// Every entry in CTeamFightDBModel is listed. The list is rebuilt from scratch on each
        /// info or reset reply.
        /// </summary>
        private void _refreshView(bool reset)
        {
            CTeamFightDBModel tFightDBModel = mvcCharge.fetchModel<CTeamFightDBModel>();
            m_cdata = new List<ObjectVO>();
            foreach (var keyvalue in tFightDBModel.getCollection())
            {
                m_cdata.Add(keyvalue.Value);
            }
            m_cdata.Sort(_sortCdata);

            listStage.setDataSource(m_cdata.ToArray());
        }
        /// <summary>
        /// Sorts by fightLevel in descending order: levels 30, 50 and 40 come out as 50, 40, 30.
        /// </summary>
        private int _sortCdata(ObjectVO x,ObjectVO y)
        {
            if (((CTeamFightVO)x).fightLevel < ((CTeamFightVO)y).fightLevel)
            {
                return 1;
            }
            else if (((CTeamFightVO)x).fightLevel > ((CTeamFightVO)y).fightLevel)
            {
                return -1;
            }
            return 0;
        }

		/// <summary>
		/// This is bound to leftCDTime, so it runs on every tick of the model's countdown. It
		/// returns early while the window is hidden.
		/// </summary>
		private void _timeUpdate(object para)
		{
			if (!visible)
				return;
			VIPVO vipInfo = mvcCharge.fetchModel<MainModel>().vipInfo;
            // {0} receives the VIP level, but the format only displays {1} (residue), {2}
            // (maxTimes) and {3} (countdown). For example, a residue of 3 out of 5 adds the
            // countdown in parentheses; at 5 out of 5 the suffix is empty.
            string fmt = "挑战次数:{1}/{2}{3}";
            int maxTimes = m_dcModel.maxTimes;
			if(m_dcModel.DragonCityInfo.TeamFightResidue < maxTimes)
			{
				string leftCD = "("+Utils.getTimeFormat(m_dcModel.leftCDTime)+")";
				fmt = string.Format(fmt, vipInfo.Level,
				                     m_dcModel.DragonCityInfo.TeamFightResidue, maxTimes, leftCD);
			}
			else
				fmt = string.Format(fmt, vipInfo.Level,
				                     m_dcModel.DragonCityInfo.TeamFightResidue, maxTimes, string.Empty);
			fightCount.text = fmt;
		}
		
        /// <summary>
        /// bnRefresh asks for a new member list. Its reply clears the model's selection before the
        /// list is redrawn.
        /// </summary>
        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch(objTarget.name)
            {
				case "bnHelp":
					this.sendCommand<ShowHelpWindowCommand>(10015);
					break;
                case "bnRefresh":
                    m_dcModel.requestRefreshTeam();
                    break;
            }
        }
    }
}
