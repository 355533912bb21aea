/*
 * Plays the team dungeon window and DragonCityModel: picking teammates, refreshing them, fighting
 * a stage, resetting the tries and fetching the info again when the recovery countdown ends. The
 * constructor enters the game three times, each followed by TestGame.boot, so three roles exist to
 * be offered as teammates, then enters with a fourth role that the tests play. From then on
 * console output is captured, and toasts are found in it by their "[toast] " prefix; Dispose puts
 * the original writer back before stopping the game.
 */
using System;
using System.IO;
using game.common.utils;
using game.modules.battle.views.scripts;
using game.modules.dragonCity.models;
using game.modules.dragonCity.views;
using game.modules.mainModule.views;
using game.service.data;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The team dungeon (issue 10) through DragonCityModel and its window against the stand-in server. Three
    /// other roles are made first, to be the teammates; a VIP 0 role has 3 + 3 tries.
    /// </summary>
    [Collection("Engine")]
    public class DragonCityTests : IDisposable
    {
        private readonly StringWriter m_console = new ConsoleLog();
        private readonly TextWriter m_out = Console.Out;

        public DragonCityTests()
        {
            TestGame.start();
            for (int i = 0; i < 3; i++)
            {
                TestGame.enterGame();
                TestGame.boot();
            }
            TestGame.enterGame();
            Console.SetOut(m_console);
            mvc.sendCommand<OpenWindowCommand>(new WindowVO("DragonCityWindow", null));
            // No test clicks until three stages and three offered members are listed.
            TestGame.pump(() => window.listStage.numItems == 3 && window.listMember.numItems == 3);
            // the member cells listen for clicks from their Start, a frame later
            UnityEngine.EngineLoop.runFrame();
        }

        public void Dispose()
        {
            Console.SetOut(m_out);
            TestGame.stop();
        }

        private static MVCCharge mvc { get { return MVCCharge.Instance; } }
        private static DragonCityModel model { get { return mvc.fetchModel<DragonCityModel>(); } }
        private static DragonCityWindow window { get { return TestGame.view<DragonCityWindow>("DragonCityWindow"); } }

        private bool toasted(string text)
        {
            // Searches all output captured so far, so a toast from earlier in the same test also
            // counts.
            return m_console.ToString().Contains("[toast] " + text);
        }

        private static void clickMember(int i)
        {
            TestGame.click("DragonCityWindow", "listMember/item" + i);
        }

        [Fact]
        public void TheWindowShowsTheStagesAndTheTriesFromVipAndConfig()
        {
            Assert.Equal(6, model.maxTimes);
            // The count label is waited on, since it may be filled after the model holds maxTimes.
            TestGame.pump(() => window.fightCount.text == "挑战次数:6/6", 1500);
            // highest fightLevel first
            Assert.Equal("龙城王座", window.getChildComponentByName<UILabel>("listStage/item0/txtName").text);
            Assert.Equal("LV 10", window.getChildComponentByName<UILabel>("listStage/item0/txtLevel").text);
            // Each stage row shows used/allowed for that stage; none is used yet.
            Assert.Equal("0/3", window.getChildComponentByName<UILabel>("listStage/item2/txtTimes").text);
        }

        [Fact]
        public void MembersAreRefreshed()
        {
            MsgRefreshTeamMemberResult before = model.DragonCityMember;
            clickMember(0);
            TestGame.click("DragonCityWindow", "bnRefresh");
            // The refresh replaces the DragonCityMember object, which the reference comparison
            // watches for.
            TestGame.pump(() => model.DragonCityMember != before && toasted("[00FF00]刷新成功[-]"));
            Assert.Equal(3, model.DragonCityMember.Teams.Count);
            // the refresh drops the picks: the row's member is picked again
            clickMember(0);
            Assert.Single(model.fightMemberIds);
        }

        [Fact]
        public void AtMostTwoTeammatesArePicked()
        {
            clickMember(0);
            clickMember(1);
            clickMember(2);
            // The third pick is refused with a toast and the picks stay at 2.
            Assert.True(toasted("[FF0000]最多可以选择2个队友[-]"));
            Assert.Equal(2, model.fightMemberIds.Count);
            // Clicking a picked member again unpicks it.
            clickMember(0);
            Assert.Single(model.fightMemberIds);
            TestGame.click("DragonCityWindow", "listStage/item2/bnFight");
            // With only one teammate picked the fight is refused on the client.
            Assert.True(toasted("[FF0000]至少需要2位队友才能挑战[-]"));
        }

        [Fact]
        public void ATeamFightSpendsATryAndAResetGivesThemBack()
        {
            MsgGetTeamFightResult before = model.DragonCityInfo;
            MsgFightResult lastBattle = BattleControl.Instance.lastResult;
            clickMember(0);
            clickMember(1);
            TestGame.click("DragonCityWindow", "listStage/item2/bnFight");
            // Waits for both a new battle result and a new info object, since either may come
            // first.
            TestGame.pump(() => BattleControl.Instance.lastResult != lastBattle && model.DragonCityInfo != before, 3000);
            Assert.Equal(MsgFightResult.FightResult.WIN, BattleControl.Instance.lastResult.FResult);
            Assert.Equal(5, model.DragonCityInfo.TeamFightResidue);
            Assert.StartsWith("挑战次数:5/6(", window.fightCount.text);
            // One try spent: 5 of 6 left, the label carries more text after the opening bracket,
            // and this stage shows 1 of 3 used.
            Assert.Equal("1/3", window.getChildComponentByName<UILabel>("listStage/item2/txtTimes").text);

            model.requestResetTeam();
            // The reset uses the free reset, leaving none, and restores all 6 tries.
            TestGame.pump(() => model.ResetBackInfo != null);
            Assert.Equal(6, model.DragonCityInfo.TeamFightResidue);
            Assert.Equal(0, model.DragonCityInfo.TeamResetFreeResidue);
            TestGame.pump(() => window.fightCount.text == "挑战次数:6/6", 1500);
        }

        [Fact]
        public void TheInfoIsFetchedAgainWhenTheCountdownEnds()
        {
            clickMember(0);
            clickMember(1);
            TestGame.click("DragonCityWindow", "listStage/item2/bnFight");
            TestGame.pump(() => model.DragonCityInfo.TeamFightResidue == 5, 3000);
            // Waits until the recovery countdown is running with more than 3500 left.
            TestGame.pump(() => model.leftCDTime > 3500);

            // as if the recovery had started an hour ago
            MsgGetTeamFightResult before = model.DragonCityInfo;
            // Moves the start time back on the existing info object; when the countdown hits 0 the
            // model fetches a new object, which the reference check sees.
            before.TeamFightRecoveryStartTime = ServerTime.getServerTime() - 3600;
            TestGame.pump(() => model.leftCDTime == 0 && model.DragonCityInfo != before, 3000);
        }

        [Fact]
        public void HelpShowsTheDungeonsText()
        {
            TestGame.click("DragonCityWindow", "bnHelp");
            Assert.True(TestGame.shown("HelpWindow"));
            Assert.StartsWith("龙城副本需要与两位队友一同挑战。\n\n", TestGame.view<HelpWindow>("HelpWindow").getChildComponentByName<UILabel>("txtDesc").text);
        }
    }
}
