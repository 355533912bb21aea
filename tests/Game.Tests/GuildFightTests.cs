/*
 * Tests the guild fight of a newly created guild. The constructor creates the guild through
 * GuildTests.createGuild, opens the fight window from the guild window and waits for
 * GuildFightDetailInfo, so both tests start at the bracket view. One test reads the first view and
 * the schedule; the other binds to currentFightInfo, records each FightStatus it sees, and follows
 * the fight through its operations to the result box. The model and toast text come from
 * GuildTests.
 */
using System;
using System.Collections.Generic;
using game.modules.mainModule.model;
using game.modules.sociaty.model;
using game.modules.sociaty.views;
using game.modules.sociaty.views.comps;
using teltabex.mvc;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The guild fight of a new guild from its guild window against the stand-in server: the bracket,
    /// then the live fight with its operations, through its statuses to the result.
    /// </summary>
    [Collection("Engine")]
    public class GuildFightTests : IDisposable
    {
        public GuildFightTests()
        {
            TestGame.start();
            TestGame.enterGame();
            GuildTests.createGuild("星辰");
            TestGame.click("SociatyWindow", "mainInfo/bnAttackCity");
            // Tests read GuildFightDetailInfo without checking for null, so the constructor waits
            // for it.
            TestGame.pump(() => model.GuildFightDetailInfo != null);
        }

        public void Dispose()
        {
            TestGame.stop();
        }

        private static SociatyModel model
        {
            get { return GuildTests.model; }
        }

        [Fact]
        public void BracketShowsTheGuildAgainstTheClosestInPower()
        {
            SociatyFightWindow window = TestGame.view<SociatyFightWindow>("SociatyFightWindow");
            Assert.Equal("战斗进行中", window.firstView.txtTimes.text);
            Assert.True(window.firstView.bnFight.visible);
            Assert.Equal("血量:10000", window.firstView.txtHp.text);
            // FightStart stays 0 here; the badge test in GuildTests treats a nonzero FightStart as
            // a badge source.
            Assert.Equal(0, model.GuildFightDetailInfo.FightStart);

            TestGame.click("SociatyFightWindow", "bnSchedule");
            SociatyGameScheduleWindow schedule = TestGame.view<SociatyGameScheduleWindow>("SociatyGameScheduleWindow");
            SociatyFightTopGroupCell group0 = schedule.getChildComponentByName<SociatyFightTopGroupCell>("group0");
            // Schedule data arrives after the window opens, so the test waits for the first
            // group's name; spSelf1 marks the player's own guild.
            TestGame.pump(() => group0.txtSociatyName1.text == "星辰");
            Assert.Equal("龙腾", group0.txtSociatyName2.text);
            Assert.True(group0.spSelf1.activeSelf);
            // group6 is a later round whose guild is not yet decided.
            Assert.Equal("尚未产生", schedule.getChildComponentByName<SociatyFightTopGroupCell>("group6").txtSociatyName1.text);
        }

        [Fact]
        public void FightRunsThroughItsStatusesWithOperationsToTheResult()
        {
            List<int> statuses = new List<int>();
            // The binding runs on every change of currentFightInfo, so the list holds the status
            // sequence in order; the later checks rely on it.
            model.addDataBinding(o => statuses.Add(model.currentFightInfo.GuildFightData.FightStatus), "currentFightInfo");
            int gold = MVCCharge.Instance.fetchModel<MainModel>().roleInfo.YuanBao;
            TestGame.click("SociatyFightWindow", "firstView/bnFight");
            SociatyFightWindow window = TestGame.view<SociatyFightWindow>("SociatyFightWindow");
            TestGame.pump(() => statuses.Count > 0);
            Assert.True(window.fightingView.visible);
            Assert.Equal(0, statuses[0]);
            TestGame.click("SociatyFightWindow", "fightingView/bnStrong");
            // The toast is read without pumping: strengthening is refused during status 0.
            Assert.Equal("[FF0000]战斗准备阶段才可以使用", GuildTests.toast);

            TestGame.pump(() => statuses[statuses.Count - 1] == 1);
            TestGame.click("SociatyFightWindow", "fightingView/bnStrong");
            // A positive countdown shows the strengthen was accepted; pressing again at once gives
            // the cooldown toast.
            TestGame.pump(() => model.OperStrongCountdown > 0);
            TestGame.click("SociatyFightWindow", "fightingView/bnStrong");
            Assert.Equal("[FF0000]技能冷却中", GuildTests.toast);
            TestGame.click("SociatyFightWindow", "fightingView/bnWeakVip");
            TestGame.click("ExpendGoldTipWindow", "bnOK");
            TestGame.pump(() => GuildTests.toast == "[00FF00]公会贡献 +30");
            // The VIP weaken costs 20 yuanbao after the gold prompt and gives 30 guild
            // contribution.
            TestGame.pump(() => MVCCharge.Instance.fetchModel<MainModel>().roleInfo.YuanBao == gold - 20);

            // pump is given a larger limit because the fight must run to its end before the result
            // box appears.
            TestGame.pump(() => TestGame.msgBox != null, 40000);
            Assert.Equal("战斗结束，我方获得胜利！", TestGame.msgBox.txtMsg.text);
            Assert.Equal(3, statuses[statuses.Count - 1]);
            Assert.Contains(2, statuses);
            // Each step must raise the status by one, or drop from 2 back to 1; together with
            // ending at 3 and having passed 2, this fixes the order of statuses.
            for (int i = 1; i < statuses.Count; i++)
            {
                int from = statuses[i - 1], to = statuses[i];
                Assert.True(to == from + 1 || (from == 2 && to == 1), from + " -> " + to);
            }
            // A won fight leaves the opponent's bar at 0.
            Assert.Equal("HP:0", window.fightingView.txtHp2.text);

            TestGame.click("MsgBoxUI", "bnOK");
            // Dismissing the result returns to the guild window with the schedule on top, and the
            // first view then shows the quarter-final win.
            Assert.True(TestGame.shown("SociatyWindow") && TestGame.shown("SociatyGameScheduleWindow"));
            TestGame.pump(() => window.firstView.txtTimes.text == "在8强赛中胜利，晋级半决赛");
            Assert.False(model.sociatyFightStart);
        }
    }
}
