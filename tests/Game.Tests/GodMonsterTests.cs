/*
 * Drives the god-beast screen through TestGame, with the console sent to a ConsoleLog so toasts
 * can be found as "[toast] " lines in its text. The helpers build on each other: openBeasts raises
 * the role to level 34 and opens the window, openRealm switches to the realm page and summons the
 * boss, and winRealmReward fights it and claims the reward, which leaves 5 of item 500049 in the
 * bag. Models are fetched from MVCCharge on every access rather than cached. Every wait is a
 * TestGame.pump on a condition, not a fixed delay.
 */
using System;
using System.IO;
using game.common.components;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.equip.view;
using game.modules.godMonster.model;
using game.modules.godMonster.views;
using game.modules.godMonster.views.comp;
using game.modules.mainModule.model;
using game.modules.roleModule.commands;
using game.modules.store.views;
using game.service.data;
using game.service.socket;
using teltabex.mvc;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// God beasts (issue 12) against the stand-in server: a new role's four beasts are at level 1 with no
    /// food in the bag; the secret realm's first boss (100 hp) falls to one fight and gives 5 青龙之魂.
    /// </summary>
    [Collection("Engine")]
    public class GodMonsterTests : IDisposable
    {
        /// <summary>
        /// Takes everything written to Console.Out once the constructor swaps it in; toasted
        /// searches the whole text, so a toast shown earlier in a test still matches later.
        /// </summary>
        private readonly StringWriter m_console = new ConsoleLog();
        /// <summary>
        /// Read at field initialisation, before the constructor calls Console.SetOut, so it holds
        /// the writer that Dispose must put back.
        /// </summary>
        private readonly TextWriter m_out = Console.Out;

        public GodMonsterTests()
        {
            TestGame.start();
            TestGame.enterGame();
            // Swapped in only after start and enterGame, so toasts raised during login are not in
            // the log.
            Console.SetOut(m_console);
        }

        public void Dispose()
        {
            // Console.SetOut is process-wide, so the saved writer is restored before the engine
            // stops; otherwise later test classes in the Engine collection would write into this
            // log.
            Console.SetOut(m_out);
            TestGame.stop();
        }

        private static MVCCharge mvc { get { return MVCCharge.Instance; } }
        private static GodMonsterModel model { get { return mvc.fetchModel<GodMonsterModel>(); } }
        private static MainModel main { get { return mvc.fetchModel<MainModel>(); } }
        private static BagModel bag { get { return mvc.fetchModel<BagModel>(); } }

        private bool toasted(string text)
        {
            // A plain substring match on the accumulated log, so callers must pass any colour tags
            // that are part of the toast text.
            return m_console.ToString().Contains("[toast] " + text);
        }

        /// <summary>
        /// The beast screen as the role (made level 34 here) opens it.
        /// </summary>
        private static GodMonsterWindow openBeasts()
        {
            // The level is set straight on the model; 34 is the opening level that the first
            // test's refusal toast names.
            main.roleInfo.Level = 34;
            mvc.sendCommand<ShowShenHunCommand>();
            GodMonsterWindow w = TestGame.view<GodMonsterWindow>("GodMonsterWindow");
            // The list fills only after the reply, so the helper waits for all four beasts to be
            // listed.
            TestGame.pump(() => w.mGodMonsterList.numItems == 4);
            return w;
        }

        /// <summary>
        /// The secret realm page, the MiJingView that the window's prefab holds on "mijing".
        /// </summary>
        private static MiJingView openRealm(GodMonsterWindow w)
        {
            MiJingView realm = (MiJingView)w.mijing;
            w.toggMonster.value = true;
            // A new role starts with 3 summons left, and the summon button is pressed only after
            // the page shows that count.
            TestGame.pump(() => realm.summon.visible && realm.txtLeftSummon.text.EndsWith("剩余次数：3"));
            TestGame.click("GodMonsterWindow", "mijing/summon/bnSummon");
            // After a summon the boss panel shows the unfinished state at full health, written
            // with its colour tags.
            TestGame.pump(() => realm.monster.visible && realm.nofinished.visible && realm.txtHp.text == "当前血量：[00FF00]100%[-]");
            return realm;
        }

        /// <summary>
        /// Summons, fights and takes the reward of the first boss.
        /// </summary>
        private void winRealmReward(GodMonsterWindow w)
        {
            MiJingView realm = openRealm(w);
            TestGame.click("GodMonsterWindow", "mijing/monster/noFinish/bnStart");
            // The fight is over only when both the finished panel shows and the model reports
            // BeastBossStats 3.
            TestGame.pump(() => realm.finished.visible && model.beastFam.BeastBossStats == 3);
            TestGame.click("GodMonsterWindow", "mijing/finished/bnGetReward");
            // Claiming puts the 5 souls into the bag and brings the summon panel back, so the page
            // is ready for another summon.
            TestGame.pump(() => toasted("[00FF00]领取成功[-]") && bag.getItemCounts(500049) == 5 && realm.summon.visible);
        }

        private GodMonsterDevourWindow openDevour(int index)
        {
            // Clicks the icon of list item index; 0 is the beast whose data is read back as
            // AzureDragon.
            TestGame.click("GodMonsterWindow", "mGodMonsterList/item" + index + "/icon");
            Assert.True(TestGame.shown("GodMonsterDevourWindow"));
            return TestGame.view<GodMonsterDevourWindow>("GodMonsterDevourWindow");
        }

        [Fact]
        public void TheBeastScreenOpensAtLevel34WithTheFourBeasts()
        {
            // Sent before the level is raised, the command is refused with the level toast and no
            // window opens.
            mvc.sendCommand<ShowShenHunCommand>();
            Assert.True(toasted("[FF2F2F]开放等级：34级[-]"));
            Assert.False(TestGame.shown("GodMonsterWindow"));

            GodMonsterWindow w = openBeasts();
            Assert.Equal("LV.1", w.mGodMonsterList.items[0].getChildComponentByName<UILabel>("level").text);
            Assert.Equal("物攻 10-20", w.mGodMonsterList.items[0].getChildComponentByName<UILabel>("Att").text);
            Assert.Equal("生命 100", w.mGodMonsterList.items[3].getChildComponentByName<UILabel>("Att").text);
            // A level-1 role with nothing fed shows an empty level text and no red dot on the food
            // button.
            Assert.Equal("", w.txtSHLv.text);
            Assert.False(w.peiYangNew.visible);
        }

        [Fact]
        public void TheSecretRealmSummonsFightsAndRewards()
        {
            GodMonsterWindow w = openBeasts();
            winRealmReward(w);
            // One of the 3 summons has been used, so 2 remain.
            Assert.Equal(2, model.beastFam.BeastFamTimes);
            // back on the beast page the food shows its red dot
            w.toggMonster.value = false;
            Assert.True(model.foodFlag && w.peiYangNew.visible);
        }

        [Fact]
        public void AFreeRefreshThenOneForYuanbao()
        {
            MiJingView realm = openRealm(openBeasts());
            // The first refresh is free: the refresh id moves from 1 to 2 and the yuanbao stay at
            // 500.
            TestGame.click("GodMonsterWindow", "mijing/monster/noFinish/bnRefresh");
            TestGame.pump(() => model.beastFam.BeastRefreshId == 2 && realm.txtHp.text == "当前血量：[00FF00]100%[-]");
            Assert.Equal(500, main.yuanBao);

            // The second refresh asks for confirmation at 10 yuanbao; after OK the id reaches 3
            // and 500 - 10 = 490 remain.
            TestGame.click("GodMonsterWindow", "mijing/monster/noFinish/bnRefresh");
            Assert.Equal("你确定要消耗[ff9812]10[-]元宝来刷新吗？", TestGame.view<ExpendGoldTipWindow>("ExpendGoldTipWindow").txtContent.text);
            TestGame.click("ExpendGoldTipWindow", "bnOK");
            TestGame.pump(() => model.beastFam.BeastRefreshId == 3 && main.yuanBao == 490);
        }

        [Fact]
        public void FeedingMovesTheExpBarAndWithoutFoodNothingIsSent()
        {
            GodMonsterWindow w = openBeasts();
            int eatReplies = 0;
            // Counts every reply to command 2201, which is taken here as the reply to an eat
            // request.
            SocketSevice.Instance.addCallBack(2201, c => eatReplies++);
            openDevour(1);
            // With no food in the bag, the eat button gives only the shortage toast.
            TestGame.click("GodMonsterDevourWindow", "tuishi1");
            Assert.True(toasted("道具不足"));
            // a reply to a later request comes after any reply to an eat request
            StructRoleGodBeast before = model.myGodMonsterInfo;
            // A fresh data request replaces myGodMonsterInfo with a new object, so the wait ends
            // only when its reply has been handled.
            model.request_MsgGetGodBeastData();
            TestGame.pump(() => model.myGodMonsterInfo != before);
            Assert.Equal(0, eatReplies);

            winRealmReward(w);
            GodMonsterDevourWindow devour = openDevour(0);
            FilledProgressBar bar = devour.getChildComponentByName<FilledProgressBar>("jingyantiao");
            TestGame.click("GodMonsterDevourWindow", "tuishi1");
            // The bar starts at 50 here, so the single food eaten first gives 50 exp: 50 of the
            // 100 that level 2 takes.
            TestGame.pump(() => toasted("吞噬成功！") && bar.percent == 50);
            // the other four: 250 exp in all, level 2 takes 100, 150 of 200 are left
            TestGame.click("GodMonsterDevourWindow", "tuishiall1");
            TestGame.pump(() => bar.percent == 75 && bag.getItemCounts(500049) == 0);
            Assert.Equal("LV.2  150/200", devour.getChildComponentByName<UILabel>("Level").text);
            Assert.Equal(2, model.myGodMonsterInfo.AzureDragon.Level);
        }

        [Fact]
        public void PickedFoodReachesTheDevourSlots()
        {
            GodMonsterWindow w = openBeasts();
            winRealmReward(w);
            GodMonsterDevourWindow devour = openDevour(0);
            GodMonsterDevourCell slot = devour.getChildComponentByName<GodMonsterDevourCell>("food1");
            TestGame.click("GodMonsterDevourWindow", "food1");
            ItemSelectWindow select = TestGame.view<ItemSelectWindow>("ItemSelectWindow");
            Assert.True(TestGame.shown("ItemSelectWindow"));
            // The bag holds one food stack, so the selection list has one entry.
            Assert.Equal(1, select.listItems.numItems);
            BagItemVO food = (BagItemVO)select.listItems.items[0].data;
            select.toggle(food);
            TestGame.click("ItemSelectWindow", "bnOK");
            // Assert.Same checks identity: the slot holds the very VO taken from the list entry.
            Assert.Same(food, slot.data);
            // "x5" is the whole stack of souls won from the boss.
            Assert.Equal("x5", slot.GetComponent<ItemCell>().txtDesc.text);
        }
    }
}
