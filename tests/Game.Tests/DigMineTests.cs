/*
 * Plays the mine window through clicks and DigMineModel requests, then reads labels, button names
 * and the model's mining info to check each stage of a mine: start, speed-up, harvest, bomb, and
 * the refusals. Each test starts a fresh game and enters a role in the constructor and stops it in
 * Dispose, so miners, yuanbao and bag always begin the same. The xUnit "Engine" collection keeps
 * these tests from running in parallel with the other classes that share the engine. A row's
 * button GameObject name (bn_start, bn_jiasu, bn_shouhuo) is how the tests tell which stage that
 * mine is in.
 */
using System;
using game.common.utils;
using game.modules.bag.model;
using game.modules.digMine.model;
using game.modules.digMine.views;
using game.modules.digMine.views.coms;
using game.modules.mainModule.model;
using game.modules.store.model;
using game.modules.store.views;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Mining from the mine window, as a player would, against the stand-in server: start a mine, speed
    /// it up, harvest it, bomb it; and its rules.
    /// </summary>
    [Collection("Engine")]
    public class DigMineTests : IDisposable
    {
        public DigMineTests()
        {
            TestGame.start();
            TestGame.enterGame();
        }

        public void Dispose()
        {
            TestGame.stop();
        }

        /// <summary>
        /// Looked up on every access, so it reads whichever DigMineModel MVCCharge holds for the
        /// current test's game.
        /// </summary>
        private static DigMineModel model
        {
            get { return MVCCharge.Instance.fetchModel<DigMineModel>(); }
        }

        private static DigMineWindow window
        {
            get { return TestGame.view<DigMineWindow>("DigMineWindow"); }
        }

        /// <summary>
        /// Casts the i-th entry of the mine list and throws if that entry isn't a DigMineCell.
        /// </summary>
        private static DigMineCell mine(int i)
        {
            return (DigMineCell)window.listMines.items[i];
        }

        /// <summary>
        /// A test that waits twice for the same toast must clear this label first, as
        /// StartIsRefusedWithNoFreeMiner does, or the earlier text satisfies the wait at once.
        /// </summary>
        private static string toast
        {
            get { return GameObject.Find("PopUpText").GetComponent<UILabel>().text; }
        }

        /// <summary>
        /// Opens the window by command, as the game does, then waits until the model holds mine
        /// info, so mine(i) has rows to read.
        /// </summary>
        private static void openMines()
        {
            MVCCharge.Instance.sendCommand<OpenWindowCommand>(new WindowVO("DigMineWindow", null));
            TestGame.pump(() => model.mStructChaMiningInfo.MineInfo.Count > 0);
        }

        /// <summary>
        /// Start on the mine row i, then the mining time of that row of DigMineTimeWindow.
        /// </summary>
        private static void startMine(int i, int timeRow)
        {
            // Snapshot taken before the click, so the wait ends when one more miner is counted; a
            // fixed target would fail when startMine is called a second time.
            int used = model.mStructChaMiningInfo.MinersUse;
            TestGame.click("DigMineWindow", "listMines/item" + i + "/bn_start");
            // The time picker has to be up right after the click, with no wait.
            Assert.True(TestGame.shown("DigMineTimeWindow"));
            TestGame.click("DigMineTimeWindow", "listTimes/item" + timeRow);
            TestGame.pump(() => model.mStructChaMiningInfo.MinersUse == used + 1);
        }

        [Fact]
        public void StartMiningSetsAMinerCountingDown()
        {
            openMines();
            // Four mines are listed; the fourth is locked behind mining level 3, so its button is
            // hidden and its CD label carries the unlock text.
            Assert.Equal(4, window.listMines.numItems);
            Assert.Equal("[fece6e]铜矿[-]", mine(0).mName.text);
            Assert.Equal("[2aafe7]产出：[-]铜矿石", mine(0).txtDrop.text);
            Assert.Equal("[fece6e]采矿[-]", mine(0).mButtonName.text);
            Assert.Equal("[ff0000]采矿等级3级开启[-]", mine(3).txtCD.text);
            Assert.False(mine(3).mButton.gameObject.activeSelf);
            // Miners read as used/total, and a new role has 2.
            Assert.Equal("矿工:0/2", window.txtMiners.text);

            TestGame.click("DigMineWindow", "listMines/item0/bn_start");
            DigMineTimeWindow times = TestGame.view<DigMineTimeWindow>("DigMineTimeWindow");
            Assert.Equal(3, times.listTimes.numItems);
            // Row 0 is a 1-hour run giving 1 ore and row 1 a 4-hour run giving 4, so one ore per
            // hour.
            Assert.Equal("采矿[EE8900]1小时0分钟[-]\n获得[00ff00]铜矿石[-]1", ((DigMineTimeItem)times.listTimes.items[0]).txtDesc.text);
            Assert.Equal("采矿[EE8900]4小时0分钟[-]\n获得[00ff00]铜矿石[-]4", ((DigMineTimeItem)times.listTimes.items[1]).txtDesc.text);
            TestGame.click("DigMineTimeWindow", "listTimes/item1");
            // Picking a time closes the picker before the server's answer is waited on.
            Assert.False(TestGame.shown("DigMineTimeWindow"));
            TestGame.pump(() => model.mStructChaMiningInfo.MinersUse == 1);

            Assert.Equal("矿工:1/2", window.txtMiners.text);
            Assert.Equal("bn_jiasu", mine(0).mButton.gameObject.name);
            Assert.Equal("加速", mine(0).mButtonName.text);
            // The client clock counts whole seconds from the login time, so it may trail the server by one.
            Assert.Matches(@"^\[00baff\]开采时间\[-\]:0(4:00:0[01]|3:59:\d\d)$", mine(0).txtCD.text);
            // 240 minutes left: 240 / 10 * 5
            Assert.Equal("消耗120元宝", mine(0).txtSpeedUpCost.text);
        }

        [Fact]
        public void SpeedUpAfterConfirmEndsTheMiningForYuanbao()
        {
            // startMine(0, 0) picks the 1-hour row, so by the rule in the previous test 60 / 10 *
            // 5 = 30 yuanbao is the price in the confirm text, against 120 for the 4-hour run.
            openMines();
            startMine(0, 0);
            int yuanbao = MVCCharge.Instance.fetchModel<MainModel>().roleInfo.YuanBao;
            TestGame.click("DigMineWindow", "listMines/item0/bn_jiasu");
            ExpendGoldTipWindow tip = TestGame.view<ExpendGoldTipWindow>("ExpendGoldTipWindow");
            Assert.True(tip.isShow);
            Assert.StartsWith("你确定要消耗[ff9812]30元宝[-]来加速采矿吗?", tip.txtContent.text);
            // The tip shows 2 speed-ups left today; MinersClearCDTimes reaching 1 below is the
            // sign the server took this one.
            Assert.EndsWith("今日剩余加速次数[ff9812]2[-]次", tip.txtContent.text);
            TestGame.click("ExpendGoldTipWindow", "bnOK");
            TestGame.pump(() => model.mStructChaMiningInfo.MinersClearCDTimes == 1);

            // Exactly the 30 shown in the tip is taken from the role.
            Assert.Equal(yuanbao - 30, MVCCharge.Instance.fetchModel<MainModel>().roleInfo.YuanBao);
            Assert.Equal("bn_shouhuo", mine(0).mButton.gameObject.name);
            Assert.Equal("收矿", mine(0).mButtonName.text);
            Assert.Equal("开采完成", mine(0).txtSpeedUpCost.text);
        }

        [Fact]
        public void HarvestPutsTheOreIntoTheBagAndFreesTheMiner()
        {
            openMines();
            startMine(1, 1);
            // Clears the mine's time through the model request instead of the speed-up dialog, so
            // this test only waits for the row's button to turn to harvest.
            model.request_MsgClearTimeMineData(10000002);
            TestGame.pump(() => mine(1).mButton.gameObject.name == "bn_shouhuo");

            TestGame.click("DigMineWindow", "listMines/item1/bn_shouhuo");
            TestGame.pump(() => window.listHarvest.numItems == 1);
            DigMineHarvestItem row = (DigMineHarvestItem)window.listHarvest.items[0];
            // Mine 1 on the 4-hour row yields 4 iron ore; the expected text is built with
            // Utils.getRichColorTextByQuality at quality 2 rather than a written-out colour tag.
            Assert.Equal(Utils.getRichColorTextByQuality("铁矿石x4", 2), row.txtName.text);
            Assert.Equal("item_520002", row.icon.spriteName);
            // The bag count is waited on rather than read at once, as it may arrive after the
            // harvest list.
            TestGame.pump(() => MVCCharge.Instance.fetchModel<BagModel>().getItemCounts(520002) == 4);
            // Harvesting frees the miner and puts the row back to its start button.
            Assert.Equal(0, model.mStructChaMiningInfo.MinersUse);
            Assert.Equal("bn_start", mine(1).mButton.gameObject.name);
        }

        [Fact]
        public void BombFromTheBagBringsUpTheMinesOre()
        {
            // a bomb from the guild shop (coin)
            StoreModel store = MVCCharge.Instance.fetchModel<StoreModel>();
            store.requset_MsgShopData(5);
            TestGame.pump(() => store.shopInfo != null);
            // The bomb is found in the shop by template id 530002, not by position, and bought by
            // that entry's Id.
            store.requset_MsgShopBuyData(5, store.shopInfo.ShopItemInfo.Find(x => x.ItemTempletId == 530002).Id);
            BagModel bag = MVCCharge.Instance.fetchModel<BagModel>();
            TestGame.pump(() => bag.getItemCounts(530002) == 1);

            openMines();
            // Two bomb kinds are listed; index 1 is the big bomb, held once after the purchase.
            Assert.Equal(2, window.listBombs.numItems);
            DigMineZhanDanCell big = (DigMineZhanDanCell)window.listBombs.items[1];
            Assert.Equal("大炸弹", big.mName.text);
            Assert.Equal("x1", big.mCout.text);
            // the bombs of the selected mine
            window.listMines.selectedIndex = 2;
            TestGame.click("DigMineWindow", "listBombs/item1/mIcon");
            TestGame.pump(() => window.listHarvest.numItems == 1);

            // One big bomb on mine 2 yields 6 silver ore at quality 3.
            Assert.Equal(Utils.getRichColorTextByQuality("银矿石x6", 3), ((DigMineHarvestItem)window.listHarvest.items[0]).txtName.text);
            // the bag is fetched again after the bomb
            TestGame.pump(() => bag.getItemCounts(520003) > 0);
            Assert.Equal(0, bag.getItemCounts(530002));
            Assert.Equal(6, bag.getItemCounts(520003));
            // The bomb is spent and its cell's count label drops to x0.
            Assert.Equal("x0", ((DigMineZhanDanCell)window.listBombs.items[1]).mCout.text);
            // the bomb row's way (bn_Bomb) opens at level 8
            TestGame.click("DigMineWindow", "listMines/item0/bn_Bomb");
            // The refusal is an immediate toast and no time picker opens.
            Assert.Equal("[ff0000]等级到达8级后开放！[-]", toast);
            Assert.False(TestGame.shown("DigMineTimeWindow"));
        }

        [Fact]
        public void StartIsRefusedWithNoFreeMiner()
        {
            openMines();
            startMine(0, 0);
            startMine(1, 0);
            TestGame.click("DigMineWindow", "listMines/item2/bn_start");
            // Both of a new role's 2 miners are busy, so the client refuses the third start
            // itself, before any request.
            Assert.Equal("[ff0000]没有空闲的矿工[-]", toast);
            Assert.False(TestGame.shown("DigMineTimeWindow"));

            // the server refuses it too
            GameObject.Find("PopUpText").GetComponent<UILabel>().text = "";
            // Sends the start request directly, skipping the client's check, to see the server
            // refuse as well; the miner count stays 2 and the row keeps its start button.
            model.request_MsgStartMineData(10000003, 1);
            TestGame.pump(() => toast == "[ff0000]没有空闲的矿工[-]");
            Assert.Equal(2, model.mStructChaMiningInfo.MinersUse);
            Assert.Equal("bn_start", mine(2).mButton.gameObject.name);
        }

        [Fact]
        public void CountdownReachingZeroShowsHarvestButTheServerClockRules()
        {
            openMines();
            startMine(0, 0);
            Assert.Equal("bn_jiasu", mine(0).mButton.gameObject.name);
            // the client's clock an hour on: the next tick of the row's timer finds the time run out
            ServerTime.setServerTime(ServerTime.getServerTime() + 3600);
            TestGame.pump(() => mine(0).mButton.gameObject.name == "bn_shouhuo", 3000);
            Assert.Equal("收矿", mine(0).mButtonName.text);
            // When run out, the CD label closes its colour tag after the colon, unlike the running
            // format checked in StartMiningSetsAMinerCountingDown.
            Assert.Equal("[00baff]开采时间:[-]00:00:00", mine(0).txtCD.text);
            Assert.Equal("开采完成", mine(0).txtSpeedUpCost.text);

            TestGame.click("DigMineWindow", "listMines/item0/bn_shouhuo");
            // Only the client clock moved, so the server still has time left and refuses the
            // harvest; the miner stays in use.
            TestGame.pump(() => toast == "[ff0000]开采时间未到[-]");
            Assert.Equal(1, model.mStructChaMiningInfo.MinersUse);
        }
    }
}
