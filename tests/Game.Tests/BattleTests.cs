/*
 * Exercises BattleModel, BattleControl's automatic fight loop and the battle window against the
 * server from TestGame, with one fresh game per test. The constructor waits until map data and the
 * bag have loaded, then captures console output so toasts can be read back. New battle replies are
 * found by nextBattle, which watches BattleControl's lastResult change. A check made straight
 * after a call, with no pump, shows the client refused or set state on its own before any reply.
 * Several tests chain calls, so the order of fights matters for the counts they assert.
 */
using System;
using System.Diagnostics;
using System.IO;
using game.modules.bag.model;
using game.modules.battle.model;
using game.modules.battle.model.vo;
using game.modules.battle.views;
using game.modules.battle.views.scripts;
using game.modules.eventModule.models;
using game.modules.mainModule.model;
using game.modules.map.commands;
using game.service.data;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Battles (issue 9) through BattleModel and the battle loop against the stand-in server. A new role
    /// (level 1) wins stage 5000001 (needs 1) and loses stage 5000002 (needs 2) and every boss (needs one more).
    /// </summary>
    [Collection("Engine")]
    public class BattleTests : IDisposable
    {
        private readonly StringWriter m_console = new ConsoleLog();
        private readonly TextWriter m_out = Console.Out;

        public BattleTests()
        {
            TestGame.start();
            TestGame.enterGame();
            Console.SetOut(m_console);
            // Both must be loaded first: stage() reads the maps, and several tests read bag
            // counts.
            TestGame.pump(() => model.mapsInfo != null && bag.allItems != null);
        }

        public void Dispose()
        {
            Console.SetOut(m_out);
            TestGame.stop();
        }

        private static MVCCharge mvc { get { return MVCCharge.Instance; } }
        private static BattleModel model { get { return mvc.fetchModel<BattleModel>(); } }
        private static BagModel bag { get { return mvc.fetchModel<BagModel>(); } }
        private static MainModel main { get { return mvc.fetchModel<MainModel>(); } }
        /// <summary>
        /// The last fight reply BattleControl kept; nextBattle compares it by reference to spot a
        /// new one.
        /// </summary>
        private static MsgFightResult last { get { return BattleControl.Instance.lastResult; } }

        private bool toasted(string text)
        {
            return m_console.ToString().Contains("[toast] " + text);
        }

        /// <summary>
        /// The next battle reply, at most timeoutMs from now.
        /// </summary>
        private static MsgFightResult nextBattle(int timeoutMs = 3000)
        {
            // Comparison is by reference, so any new result object counts. If a reply landed
            // before this call, the wait is for the one after it.
            MsgFightResult before = last;
            TestGame.pump(() => last != before, timeoutMs);
            return last;
        }

        private static BattleMapVO stage(int id)
        {
            int lastOpen;
            // Searches only the list of the stage's own chapter; Find gives null when that list
            // has no such id.
            return model.getMaps(model.mapDB.getCMapVO(id).chapterId, out lastOpen).Find(m => m.mapVO.id == id);
        }

        [Fact]
        public void StageDataComeFromTheRolesLevel()
        {
            int lastOpen;
            Assert.Equal(4, model.getMaps(1, out lastOpen).Count);
            Assert.Equal(0, lastOpen);
            Assert.True(stage(5000001).isOpen);
            Assert.False(stage(5000001).canSweepBoss);
            Assert.False(stage(5000002).isOpen);
            Assert.Equal(5000001, model.pveMapVO.id);
            Assert.True(model.isMapOpen(5000001));
            Assert.False(model.isMapOpen(5000002));
            Assert.Equal(1, model.getCurrentFightCampaginId());
            Assert.False(model.isCampainOpen(2));
        }

        [Fact]
        public void TheLoopFightsAfterEachWaitAndAWinMovesTheStageOn()
        {
            // The loop starts fighting by itself after entering the game, hence the long timeout.
            // Winning stage 5000001 moves both GameLevel and the PvE map to the next stage.
            MsgFightResult first = nextBattle(10000);
            Assert.Equal(MsgFightResult.FightResult.WIN, first.FResult);
            Assert.Equal(5000002, main.roleInfo.GameLevel);
            Assert.Equal(5000002, model.pveMapVO.id);
            uint wait = BattleControl.Instance.waitTime;
            Assert.Equal(4u, wait);

            mvc.sendCommand<OpenWindowCommand>(new WindowVO("BattleWindow", null));
            BattleWindow window = TestGame.view<BattleWindow>("BattleWindow");
            // The window reports the 3 rounds of this win and the same 4 second wait.
            Assert.Equal("战斗胜利，共3回合，4秒后开始下一场", window.txtResult.text);
            Assert.Equal("当前关卡:幽暗密林", window.txtNext.text);

            Stopwatch watch = Stopwatch.StartNew();
            MsgFightResult second = nextBattle((int)wait * 1000 + 2000);
            // With a 4 s wait, the second fight must come later than 3500 ms, which leaves half a
            // second of slack. The timeout allows 6000 ms.
            Assert.True(watch.ElapsedMilliseconds > wait * 1000 - 500);
            Assert.Equal(MsgFightResult.FightResult.LOSE, second.FResult);
            // A loss leaves GameLevel on the stage that was lost.
            Assert.Equal(5000002, main.roleInfo.GameLevel);
            Assert.StartsWith("战斗失败", window.txtResult.text);
        }

        [Fact]
        public void AChosenStageIsFoughtAtOnce()
        {
            model.tryFightMap(stage(5000002), false);
            // Refused by the client: the toast is read without pumping.
            Assert.True(toasted("关卡尚未开启，无法挑战"));

            model.tryFightMap(stage(5000001), false);
            // Choosing a stage sets the tip at once, and the fight comes within 1.5 s. The tip is
            // cleared once the stage is fought.
            Assert.Equal("下一场更换关卡:落日荒原", model.nextMapTip);
            Assert.Equal(MsgFightResult.FightResult.WIN, nextBattle(1500).FResult);
            Assert.Null(model.nextMapTip);
            Assert.True(stage(5000002).isOpen);
            // The win opens the next stage and lets the beaten one be swept.
            Assert.True(stage(5000001).canSweepBoss);

            // back on the beaten stage, won again at once
            model.tryFightMap(stage(5000001), false);
            Assert.Equal(MsgFightResult.FightResult.WIN, nextBattle(1500).FResult);
            // Winning a beaten stage again leaves GameLevel where the first win put it.
            Assert.Equal(5000002, main.roleInfo.GameLevel);
        }

        [Fact]
        public void ABossFightSpendsATry()
        {
            model.tryFightMap(stage(5000001), false);
            // One win first, so the boss of 5000002 is refused for level rather than for a closed
            // stage.
            nextBattle();
            model.tryFightMap(stage(5000002), true);
            Assert.True(toasted("等级不够，无法挑战"));

            model.tryFightMap(stage(5000001), true);
            Assert.Equal(MsgFightResult.FightResult.LOSE, nextBattle().FResult);
            Assert.Equal(StartMapBattleVO.TYPE_BossBattle, model.battleType);
            // A lost boss fight still spends a try, leaving 2 of the 3.
            Assert.Equal(2, model.getBossTimesRemined());
        }

        [Fact]
        public void WithNoBossTriesTheTicketIsAskedForThenUsed()
        {
            // Three boss fights use every try, so canFightBoss turns false.
            for (int i = 0; i < 3; i++)
            {
                model.tryFightMap(stage(5000001), true);
                nextBattle();
            }
            Assert.False(model.canFightBoss());

            model.tryFightMap(stage(5000001), true);
            // With no tries, a fourth asks for the ticket in a message box. OK with no ticket only
            // toasts.
            Assert.Contains("BOSS挑战券", TestGame.msgBox.txtMsg.text);
            TestGame.click("MsgBoxUI", "bnOK");
            Assert.True(toasted("BOSS挑战券的数量不足"));

            // Three wins open a battle event, and opening it here gives one ticket 500003.
            winThrice();
            model.requestBattleEvent();
            TestGame.pump(() => bag.getItemCounts(500003) == 1);

            model.tryFightMap(stage(5000001), true);
            // Cancel keeps the ticket. OK then spends it and fights the boss, and the tries stay
            // at 0.
            TestGame.click("MsgBoxUI", "bnCancel");
            Assert.Equal(1, bag.getItemCounts(500003));
            model.tryFightMap(stage(5000001), true);
            TestGame.click("MsgBoxUI", "bnOK");
            nextBattle();
            Assert.Equal(StartMapBattleVO.TYPE_BossBattle, model.battleType);
            Assert.Equal(0, bag.getItemCounts(500003));
            Assert.Equal(0, model.getBossTimesRemined());
        }

        private void winThrice()
        {
            for (int i = 0; i < 3; i++)
            {
                model.tryFightMap(stage(5000001), false);
                nextBattle();
            }
        }

        [Fact]
        public void EveryThirdWinOpensABattleEvent()
        {
            model.requestBattleEvent();
            // Before any win there is no event, so the request gets an error toast.
            TestGame.pump(() => toasted("[FF2F2F] 战斗事件,出错了[-]"));

            winThrice();
            // The third win brings both the event and a buff of 3 rounds.
            TestGame.pump(() => model.eventInfo != null && model.eventBuffInfo != null);
            Assert.Equal(3, model.eventBuffInfo.EventBuff.BuffRound);
            Assert.NotNull(model.getEventBuffInfo());
            model.requestBattleEvent();
            TestGame.pump(() => model.eventOpenData != null && model.eventOpenData.Result == "TRUE");
            // Opening the event gives type 1 and one ticket 500003.
            Assert.Equal(1, model.eventOpenData.EventType);
            TestGame.pump(() => bag.getItemCounts(500003) == 1);

            // each fight takes a round off the buff
            model.tryFightMap(stage(5000001), false);
            nextBattle();
            TestGame.pump(() => model.eventBuffInfo.EventBuff.BuffRound == 2);
        }
        [Fact]
        public void AFastFightReportIsSettledAndABeatenBossSwept()
        {
            int coin = main.roleInfo.Coin;
            model.requestFightReport(1);
            // 120 minutes for a level 1 role: 120 exp and 240 coin
            TestGame.pump(() => toasted("[00FF00]战报：120分钟，获得经验：120，获得银币：240[-]") && main.roleInfo.Coin == coin + 240);

            model.requestSweepBoss(new StartMapBattleVO { battleMap = stage(5000001) });
            // A sweep is refused until the boss is beaten.
            TestGame.pump(() => toasted("[FF0000]该BOSS尚未击败，无法扫荡[-]"));
            model.tryFightMap(stage(5000001), false);
            nextBattle();
            model.requestSweepBoss(new StartMapBattleVO { battleMap = stage(5000001) });
            // After one stage win, the sweep gives 30 exp and 60 coin and costs a boss try, 3 down
            // to 2, though no boss was fought.
            TestGame.pump(() => toasted("[00FF00]获得经验：30[-]") && toasted("[00FF00]获得银币：60[-]"));
            Assert.Equal(2, model.getBossTimesRemined());
        }

        [Fact]
        public void TheWorldBossIsEnteredFoughtRevivedAndLeft()
        {
            // The world boss button needs the events module open.
            Assert.True(mvc.fetchModel<EventsModel>().isOpen);
            mvc.sendCommand<OpenWindowCommand>(new WindowVO("BattleWindow", null));
            TestGame.click("BattleWindow", "bnWorldBoss");
            TestGame.pump(() => model.WorldBossInfoData != null);
            BattleWindow window = TestGame.view<BattleWindow>("BattleWindow");
            Assert.Equal("世界BOSS战中", window.txtWorldBoss.text);
            Assert.Equal("下一场挑战世界BOSS", window.txtNext.text);

            // The first world boss fight is lost. bnRevive then fights again within 1.5 s, still
            // as a world boss battle.
            Assert.Equal(MsgFightResult.FightResult.LOSE, nextBattle(10000).FResult);
            Assert.Equal(StartMapBattleVO.TYPE_WroldBoss, model.battleType);
            TestGame.click("BattleWindow", "bnRevive");
            nextBattle(1500);
            Assert.Equal(StartMapBattleVO.TYPE_WroldBoss, model.battleType);

            model.requestWorldBossCheer();
            // The cheer and the ranking are each waited for on their own reply.
            TestGame.pump(() => model.WorldBossCheer != null && model.WorldBossCheer.CheerCounts == 1);
            model.requestWorldBossRanklist();
            TestGame.pump(() => model.WorldBossTopTen != null);

            TestGame.click("BattleWindow", "bnQuit");
            // Quit changes both labels at once, and the next loop fight is a normal stage again.
            Assert.Equal("下一场回到普通关卡", window.txtNext.text);
            Assert.Equal("", window.txtWorldBoss.text);
            nextBattle(10000);
            Assert.Equal(StartMapBattleVO.TYPE_RmrmalBattle, model.battleType);
        }

        [Fact]
        public void AutoFightSettingsAreReadAndSaved()
        {
            model.requestBattleSetting();
            model.requestBattleSettingCommit(new MsgSetAutoFightInfoData());
            TestGame.pump(() => toasted("保存成功！"));
            // The whole log must hold no [FF2F2F] toast, the tag the error replies in these tests
            // use.
            Assert.False(toasted("[FF2F2F]"));
        }

        [Fact]
        public void ARefusedBattleIsAskedForAgainAfter15s()
        {
            // A boss fight on 5000003, which a new role has not opened, is sent as
            // StartMapBattleCommand rather than through tryFightMap. The refusal therefore comes
            // with the reply, along with a retry after 15 s.
            mvc.sendCommand<StartMapBattleCommand>(new StartMapBattleVO { battleType = StartMapBattleVO.TYPE_BossBattle, battleMap = stage(5000003) });
            TestGame.pump(() => toasted("战场数据出错:关卡尚未开启\n15秒后自动重新请求战斗"));
            Stopwatch watch = Stopwatch.StartNew();
            nextBattle(17000);
            // The retry must come after more than 14 s of the 15, within a 17 s timeout. It asks
            // for a normal battle, not the refused boss fight.
            Assert.True(watch.ElapsedMilliseconds > 14000);
            Assert.Equal(StartMapBattleVO.TYPE_RmrmalBattle, model.battleType);
        }
    }
}
