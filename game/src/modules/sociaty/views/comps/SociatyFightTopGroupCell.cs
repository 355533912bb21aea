/*
 * Shows one bracket slot holding two guild names, marking the one that matches the local player's
 * guild. updateUI resets both names to a placeholder and hides both markers. It then fills them
 * from groupData when that is set, and otherwise from groupVO.
 */
using game.service;
using game.modules.sociaty.model;
using game.service.data;
using teltabex.mvc;
using UnityEngine;

namespace game.modules.sociaty.views.comps
{

    public class SociatyFightTopGroupCell : WComponent
    {

        public UILabel txtSociatyName1;
        public GameObject spSelf1;
        public UILabel txtSociatyName2;
        public GameObject spSelf2;

        StructGuildFightData.StructGuildFightScreen _groupData;

        public StructGuildFightData.StructGuildFightScreen groupData
        {
            get { return _groupData; }
            set { _groupData = value; }
        }

        /// <summary>
        /// Fallback pair read only when groupData is null; a null side keeps its placeholder and
        /// hidden marker.
        /// </summary>
        public StructGroupVO groupVO;

        public struct StructGroupVO
        {
            public StructGuildFightData.StructGuildFightMember sociaty1;
            public StructGuildFightData.StructGuildFightMember sociaty2;
        }
        
        internal void updateUI()
        {
            SociatyModel model = mvcCharge.fetchModel<SociatyModel>();
            txtSociatyName1.text = "尚未产生";
            txtSociatyName2.text = "尚未产生";
            spSelf1.SetActive(false);
            spSelf2.SetActive(false);
            if (_groupData != null)
            {
                // FightGuild[0] fills the first side. The second side is filled only when there is
                // more than one entry, so a one-entry screen shows the placeholder opposite.
                txtSociatyName1.text = _groupData.FightGuild[0].GuildName;
                if (_groupData.FightGuild[0].GuildId == model.societyInfo.GuildId)
                {
                    spSelf1.SetActive(true);
                }
                if (_groupData.FightGuild.Count > 1)
                {
                    txtSociatyName2.text = _groupData.FightGuild[1].GuildName;
                    if (_groupData.FightGuild[1].GuildId == model.societyInfo.GuildId)
                    {
                        spSelf2.SetActive(true);
                    }
                }
            }
            else
            {
                if (groupVO.sociaty1 != null)
                {
                    txtSociatyName1.text = groupVO.sociaty1.GuildName;
                    if (groupVO.sociaty1.GuildId == model.societyInfo.GuildId)
                    {
                        spSelf1.SetActive(true);
                    }
                }
                if (groupVO.sociaty2 != null)
                {
                    txtSociatyName2.text = groupVO.sociaty2.GuildName;
                    if (groupVO.sociaty2.GuildId == model.societyInfo.GuildId)
                    {
                        spSelf2.SetActive(true);
                    }
                }
            }
        }
    }
}
