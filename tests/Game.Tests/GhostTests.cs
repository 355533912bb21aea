/*
 * Plays the ghost window, recruit results, upgrade window and soul-jade shop with the role a new
 * game starts with, checking yuanbao, pet soul and bag counts after each server answer. The
 * constructor enters the game and captures console output so toasts can be found by their "[toast]
 * " prefix; Dispose restores the writer first, then stops the game. Ghost rows are addressed by
 * list position, in the order the role holds them, and ghostOf finds a held ghost by template id
 * for the model-side checks.
 */
using System;
using System.IO;
using game.modules.bag.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.equip.view;
using game.modules.ghost.model;
using game.modules.ghost.views;
using game.modules.mainModule.model;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Ghosts (issue 11) against the stand-in server: a new role holds 小妖 (fighting), 狐妖, 雪女 (4
    /// stars) and 树精(+1), in that order, and no pet soul.
    /// </summary>
    [Collection("Engine")]
    public class GhostTests : IDisposable
    {
        private readonly StringWriter m_console = new ConsoleLog();
        private readonly TextWriter m_out = Console.Out;

        public GhostTests()
        {
            TestGame.start();
            TestGame.enterGame();
            Console.SetOut(m_console);
        }

        public void Dispose()
        {
            Console.SetOut(m_out);
            TestGame.stop();
        }

        private static MVCCharge mvc { get { return MVCCharge.Instance; } }
        private static GhostModel ghost { get { return mvc.fetchModel<GhostModel>(); } }
        private static MainModel main { get { return mvc.fetchModel<MainModel>(); } }

        private bool toasted(string text)
        {
            return m_console.ToString().Contains("[toast] " + text);
        }

        private static void open(string view)
        {
            mvc.sendCommand<OpenWindowCommand>(new WindowVO(view, null));
        }

        private static void openGhosts()
        {
            open("GhostWindow");
            // Waits for one row per held ghost and at least one ghost, so item indexes line up
            // with ghost.ghosts.
            TestGame.pump(() => TestGame.view<GhostWindow>("GhostWindow").listGhosts.numItems == ghost.ghosts.Count && ghost.ghosts.Count > 0);
        }

        private static StructPetFightFlg ghostOf(int templetId)
        {
            // Gives null once that ghost is gone, as after resolving it.
            return ghost.ghosts.Find(g => g.PetTemletId == templetId);
        }

        [Fact]
        public void RecruitingOnceForFreeThenTenTimesShowsEachResult()
        {
            openGhosts();
            // A new role has its free recruit available.
            Assert.True(ghost.canExtractGhost);
            TestGame.click("GhostWindow", "bnExtract1");
            GhostRecruitResultWindow result = TestGame.view<GhostRecruitResultWindow>("GhostRecruitResultWindow");
            TestGame.pump(() => TestGame.shown("GhostRecruitResultWindow") && result.listGhosts.numItems == 1);
            TestGame.pump(() => !ghost.canExtractGhost);
            // The free draw takes no yuanbao from the 500 the role holds.
            Assert.Equal(500, main.yuanBao);

            // the free recruit is used: another single one and ten cost 50 yuanbao a draw, ten nine draws
            TestGame.click("GhostRecruitResultWindow", "bnCloseWindow");
            TestGame.click("GhostWindow", "bnExtract10");
            // The same result window now lists 10; ten draws are charged as nine, 500 - 9 * 50 =
            // 50, so the next ten can't be paid.
            TestGame.pump(() => TestGame.shown("GhostRecruitResultWindow") && result.listGhosts.numItems == 10 && main.yuanBao == 50);
            TestGame.click("GhostWindow", "bnExtract10");
            TestGame.pump(() => toasted("[FF0000]元宝不足[-]"));
        }

        [Fact]
        public void ResolvingAGhostAsksForFourStarsAndTheFightingOneHasNoButton()
        {
            openGhosts();
            // Row 0 is the fighting ghost, so its sell button is hidden.
            Assert.False(TestGame.view<GhostWindow>("GhostWindow").listGhosts.items[0].getChildByName("bnSell").visible);

            TestGame.click("GhostWindow", "listGhosts/item2/bnSell");
            // Row 2 has 4 stars, so resolving asks first, and the box names the 50 pet soul it
            // gives.
            Assert.Contains("分解4星元神，获得50魂玉", TestGame.msgBox.txtMsg.text);
            TestGame.click("MsgBoxUI", "bnOK");
            TestGame.pump(() => ghost.ghosts.Count == 3 && main.petSoul == 50);
            Assert.Null(ghostOf(1004));
        }

        [Fact]
        public void UpgradeIsLockedBelowItsLevelAndARebornPaysForTheNextUpgrade()
        {
            openGhosts();
            TestGame.click("GhostWindow", "listGhosts/item3/bnUpgrade");
            // Below level 18 the upgrade is refused with a toast and no window opens.
            TestGame.pump(() => toasted("[FF2F2F]开放等级：18级[-]"));
            Assert.False(TestGame.shown("GhostUpgradeWindow"));

            // reborn of 树精(+1) gives back 60 pet soul and an upgrade stone
            TestGame.click("GhostWindow", "listGhosts/item3/bnSell");
            TestGame.click("MsgBoxUI", "bnOK");
            // On a +1 ghost the sell button reborns it instead: CyLevel drops to 0 and the role
            // gets 60 pet soul and one UPGRADE_STONE.
            TestGame.pump(() => main.petSoul == 60 && ghostOf(1003).CyLevel == 0 && mvc.fetchModel<BagModel>().getItemCounts(GhostModel.UPGRADE_STONE) == 1);

            // Raises the level directly on the client's role info so the level check passes.
            main.roleInfo.Level = 18;
            TestGame.click("GhostWindow", "listGhosts/item3/bnUpgrade");
            GhostUpgradeWindow upgrade = TestGame.view<GhostUpgradeWindow>("GhostUpgradeWindow");
            Assert.True(TestGame.shown("GhostUpgradeWindow"));
            // Costs read held/needed, and the 60 from the reborn covers this upgrade exactly.
            Assert.Equal("[00ff00]60/60[-]", upgrade.listCosts.items[0].getChildComponentByName<UILabel>("txtCounts").text);
            TestGame.click("GhostUpgradeWindow", "bnUpgrade");
            // The upgrade spends all 60 pet soul and brings the ghost back to CyLevel 1.
            TestGame.pump(() => upgrade.upgradeEffect.visible && ghostOf(1003).CyLevel == 1 && main.petSoul == 0);
            Assert.Contains("树精(+1)", upgrade.txtName.text);

            // nothing is left for the next level
            TestGame.click("GhostUpgradeWindow", "bnUpgrade");
            TestGame.pump(() => toasted("[FF0000]魂玉不足[-]"));
        }

        [Fact]
        public void TheSoulJadeShopRefusesWithoutPetSoulAndSellsWithIt()
        {
            open("GhostStoreWindow");
            GhostStoreWindow store = TestGame.view<GhostStoreWindow>("GhostStoreWindow");
            TestGame.pump(() => store.listItems.numItems == 5);
            TestGame.click("GhostStoreWindow", "listItems/item0/itemCell");
            TestGame.pump(() => TestGame.shown("ItemTipWindow"));
            ItemTipWindow tip = TestGame.view<ItemTipWindow>("ItemTipWindow");
            Assert.Contains("小妖碎片", tip.txtName.text);
            Assert.Equal("需要等级:1", tip.txtLevel.text);
            TestGame.click("GhostStoreWindow", "listItems/item0/bnBuy");
            TestGame.pump(() => toasted("[ff0000]魂玉不足[-]"));
            // With no pet soul the client refuses before any confirm box.
            Assert.False(TestGame.shown("ExpendGoldTipWindow"));

            // 狐妖 (2 stars) resolves without asking, for the 10 pet soul that 小妖碎片 costs
            openGhosts();
            TestGame.click("GhostWindow", "listGhosts/item1/bnSell");
            // The shop stays open and its pet soul label follows the model, reading 10 after the
            // resolve.
            TestGame.pump(() => main.petSoul == 10 && store.txtPetSoul.text == "魂玉:10");
            TestGame.click("GhostStoreWindow", "listItems/item0/bnBuy");
            TestGame.click("ExpendGoldTipWindow", "bnOK");
            // The purchase goes through the ExpendGoldTipWindow confirm, spends all 10 pet soul
            // and puts item 501001 in the bag.
            TestGame.pump(() => toasted("购买成功") && main.petSoul == 0 && mvc.fetchModel<BagModel>().getItemCounts(501001) == 1);
        }

        [Fact]
        public void AWeeklyGhostOpensItsDetail()
        {
            open("GhostStoreWindow");
            WListItem week = TestGame.view<GhostStoreWindow>("GhostStoreWindow").listWeek.items[0];
            // Reads the weekly row's data as a CPetShopWeekRandomVO and looks up its pet template,
            // so the checks follow the config rather than fixed names.
            CPetTemplateVO pet = mvc.fetchModel<CPetTemplateDBModel>().getCPetTemplateVO(((CPetShopWeekRandomVO)week.data).petId);
            Assert.Equal("prof_flag_" + pet.profession, week.getChildComponentByName<UISprite>("prof").spriteName);
            TestGame.click("GhostStoreWindow", "listWeek/item0");
            GhostDetailWindow detail = TestGame.view<GhostDetailWindow>("GhostDetailWindow");
            Assert.True(TestGame.shown("GhostDetailWindow"));
            // The detail window shows the same pet's name and profession flag as the weekly row.
            Assert.Contains(pet.name, detail.txtName.text);
            Assert.Equal("prof_flag_" + pet.profession, detail.prof.spriteName);
        }
    }
}
