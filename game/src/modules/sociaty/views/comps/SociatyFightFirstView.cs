/*
 * Fills the first-stage guild fight panel from SociatyModel. updateUI sets default status text
 * from FightStart and shows HP and fight power. It then scans every screen of GuildFightDetailInfo
 * for the player's guild and keeps the entry with the highest FightRound. That entry's status and
 * round choose a result message, or mark the fight as running and show the fight button. scModel
 * is fetched in Awake, so updateUI depends on Awake having run.
 */
using UnityEngine;
using teltabex.mvc;
using game.modules.sociaty.model;
using game.service.data;
using teltabex.components;

namespace game.modules.sociaty.views.comps
{
    public class SociatyFightFirstView : WComponent
    {
        public UILabel txtHp;
        public UILabel txtFihgtPower;
        public UILabel txtTimes;
        public WButton bnFight;

        SociatyModel scModel;

        public SociatyFightFirstView()
            : base()
        {
        }

        protected override void Awake()
        {
            base.Awake();
            scModel = mvcCharge.fetchModel<SociatyModel>();
        }

        public void updateUI()
        {
            if (scModel.GuildFightDetailInfo.FightStart == 0)
            {
                txtTimes.text = "战斗未开始";
            }
            else
            {
                txtTimes.text = "你的血盟未参加战斗";
            }
            bnFight.visible = false;
            txtHp.text = "血量:" + scModel.cSocietyData.guildFightHp;

            // The search keeps the latest round the own guild appears in; entries in rounds 1 and
            // 2 leave round 2. On equal FightRound the first match is kept because the comparison
            // is strict.
            StructGuildFightData.StructGuildFightMember memData = null;
            StructGuildFightData.StructGuildFightScreen screenData = null;
            foreach(StructGuildFightData.StructGuildFightScreen screen in scModel.GuildFightDetailInfo.FightGuildScreens)
            {
                foreach (StructGuildFightData.StructGuildFightMember mem in screen.FightGuild)
                {
                    if (mem.GuildId == scModel.societyInfo.GuildId)
                    {
                        if (screenData == null)
                        {
                            screenData = screen;
                            memData = mem;
                        }
                        else if (screenData.FightRound < screen.FightRound)
                        {
                            screenData = screen;
                            memData = mem;
                        }
                    }
                }
            }

            // Power is set before the early return, so it still shows when the guild is in no
            // screen; the FightStart text then stays and the button stays hidden.
            txtFihgtPower.text = "战力:" + scModel.societyInfo.GuildFightPower;
            if (screenData == null)
            {
                return;
            }
            // Status 3 picks a result text by FightRound 1, 2 or 3 and by FightResult 1 versus any
            // other value; a round outside 1 to 3 keeps the default text. Any other status shows
            // the in-progress text and the fight button.
            if (screenData.FightStatus == 3)
            {
                if (screenData.FightRound == 1)
                {
                    if (memData.FightResult == 1)
                    {
                        txtTimes.text = "在8强赛中胜利，晋级半决赛";
                    }
                    else
                    {
                        txtTimes.text = "在8强赛失败，止步8强，再接再厉";
                    }
                }
                else if (screenData.FightRound == 2)
                {
                    if (memData.FightResult == 1)
                    {
                        txtTimes.text = "在半决赛中胜利，晋级决赛";
                    }
                    else
                    {
                        txtTimes.text = "在半决赛中失败，无缘决赛，再接再厉";
                    }
                }

                if (screenData.FightRound == 3)
                {
                    if (memData.FightResult == 1)
                    {
                        txtTimes.text = "在决赛中胜利，赢得冠军";
                    }
                    else
                    {
                        txtTimes.text = "在决赛中失败，获得亚军，再接再厉";
                    }
                }
            }
            else
            {
                txtTimes.text = "战斗进行中";
                bnFight.visible = true;
            }
        }
    }

}
