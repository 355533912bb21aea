/*
 * Runs role screens against the game server after entering with a role: wearing equips, selling
 * from the bag, ghost equips, soul window locks, skills, the hero tower, the arena and the guide.
 * Like the main screen tests, the constructor enters the game, redirects Console into a ConsoleLog
 * for toast checks and waits for equips and roles. Windows are opened through OpenWindowCommand
 * and driven with TestGame clicks. Several tests raise the level by setting roleInfo.Level
 * directly, which changes only what the client model holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.bag.views;
using game.modules.battle.model;
using game.modules.config.models;
using game.modules.ghost.model;
using game.modules.guide.commands;
using game.modules.heroTower.model;
using game.modules.heroTower.views;
using game.modules.heroTower.views.comps;
using game.modules.mainModule.model;
using game.modules.mainModule.views;
using game.modules.palaistra.model;
using game.modules.palaistra.views;
using game.modules.roleModule.commands;
using game.modules.roleModule.model;
using game.modules.roleModule.model.vo;
using game.modules.roleModule.view;
using game.modules.skillModule.views;
using game.service.data;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Role, skills, hero tower, arena and guide (issue 16) against the stand-in server.
    /// </summary>
    [Collection("Engine")]
    public class RoleTests : IDisposable
    {
        /// <summary>
        /// Holds Console output after the constructor, searched by toasted for "[toast] " lines.
        /// </summary>
        private readonly StringWriter m_console = new ConsoleLog();
        private readonly TextWriter m_out = Console.Out;

        public RoleTests()
        {
            TestGame.start();
            TestGame.enterGame();
            Console.SetOut(m_console);
            TestGame.pump(() => bag.allEquips.Count > 0 && roles.allRoles.Count > 0);
        }

        public void Dispose()
        {
            Console.SetOut(m_out);
            TestGame.stop();
        }

        private static MVCCharge mvc { get { return MVCCharge.Instance; } }
        private static BagModel bag { get { return mvc.fetchModel<BagModel>(); } }
        private static RoleModel roles { get { return mvc.fetchModel<RoleModel>(); } }
        private static MainModel main { get { return mvc.fetchModel<MainModel>(); } }

        private bool toasted(string text)
        {
            return m_console.ToString().Contains("[toast] " + text);
        }

        /// <summary>
        /// Sends OpenWindowCommand the way the game opens a window, with an optional parameter such
        /// as the ghost to show.
        /// </summary>
        private static void open(string view, object param = null)
        {
            mvc.sendCommand<OpenWindowCommand>(new WindowVO(view, param));
        }

        /// <summary>
        /// Reads the name label of an equip slot in the role window; an empty string means nothing
        /// is worn there.
        /// </summary>
        private static string slot(int pos)
        {
            return TestGame.view<RoleWindow>("RoleWindow").getChildComponentByName<UILabel>("equip" + pos + "/txtName").text;
        }

        [Fact]
        public void WearAndTakeOffAnEquipFromTheRoleWindow()
        {
            open("RoleWindow");
            RoleWindow window = TestGame.view<RoleWindow>("RoleWindow");
            Assert.Equal(main.nickName, window.txtName.text);
            Assert.Equal("", slot(1));

            // The slot is empty, so the switch window hides its unwear button and offers the best
            // equip from the bag.
            TestGame.click("RoleWindow", "equip1");
            Assert.True(TestGame.shown("RoleSwitchEquipWindow"));
            RoleSwitchEquipWindow sw = TestGame.view<RoleSwitchEquipWindow>("RoleSwitchEquipWindow");
            Assert.False(sw.bnUnwear.visible);
            Assert.StartsWith("青铜剑", sw.txtBest.text);
            // Switching closes the window at once, while the slot label and the bag only change
            // once the server answers.
            TestGame.click("RoleSwitchEquipWindow", "bnSwitch");
            Assert.False(TestGame.shown("RoleSwitchEquipWindow"));
            TestGame.pump(() => slot(1) == "青铜剑");
            Assert.DoesNotContain(bag.allEquips, e => e.cdata.name == "青铜剑");

            // Clicking the now-filled slot shows the worn equip as current, and unwearing returns
            // it to the bag.
            TestGame.click("RoleWindow", "equip1");
            Assert.StartsWith("青铜剑", sw.txtCurrent.text);
            TestGame.click("RoleSwitchEquipWindow", "bnUnwear");
            TestGame.pump(() => slot(1) == "" && bag.allEquips.Exists(e => e.cdata.name == "青铜剑"));
        }

        [Fact]
        public void TappingABagItemSellsItsStack()
        {
            // The purse is found before the window opens so its position in the item list can be
            // looked up by reference.
            BagItemVO purse = bag.allItems.Find(i => i.cdata.name == "银币袋");
            int coin = main.coin;
            open("BagWindow");
            // the equip tab, on at first, off: the item tab
            TestGame.click("BagWindow", "tabEquip");
            WList list = TestGame.view<BagWindow>("BagWindow").listItems;
            // List entries are named by index, so the purse's index in listItems gives the child
            // to tap.
            TestGame.click("BagWindow", "listItems/item" + list.items.FindIndex(it => it.data == purse));
            // One tap sells the whole stack, leaving a count of 0.
            TestGame.pump(() => toasted("物品出售，获得银币:250") && bag.getItemCounts(purse.cdata.id) == 0);
            Assert.True(main.coin >= coin + 250);
        }

        [Fact]
        public void AGhostPickedInTheInfoWindowWearsAndTakesOffItsOwnEquip()
        {
            GhostModel ghosts = mvc.fetchModel<GhostModel>();
            // Waits for the ghost list and for a second role, since the info window shows a ghost
            // as a role.
            TestGame.pump(() => ghosts.ghosts.Count > 0 && roles.allRoles.Count > 1);
            StructPetFightFlg ghost = ghosts.ghosts[0];
            open("RoleInfoWindow", ghost);
            string name = mvc.fetchModel<CPetTemplateDBModel>().getCPetTemplateVO(ghost.PetTemletId).name;
            TestGame.pump(() => TestGame.view<RoleInfoWindow>("RoleInfoWindow").txtName.text == name);
            // Opening the info window with a ghost makes that ghost the selected role.
            Assert.Equal(ghost.PetId, roles.currentSelectedRole.RoleId);

            int power = roles.currentSelectedRole.info.FightPower;
            // ScopeEquipCommand with the PET data type and position 1 opens the switch window for
            // the ghost's slot 1.
            mvc.sendCommand<ScopeEquipCommand>(new BagItemVO { position = 1, dataType = BagItemVO.EquipDataType.PET });
            TestGame.click("RoleSwitchEquipWindow", "bnSwitch");
            TestGame.pump(() => roles.currentSelectedRole.getEquip(1) != null);
            // The equip goes onto the ghost, so the main role's slot 1 stays empty.
            Assert.Null(roles.allRoles[0].getEquip(1));
            // the ghost's power counts what it wears
            TestGame.pump(() => TestGame.view<RoleInfoWindow>("RoleInfoWindow").txtPower.text == "战力:" + (power + roles.currentSelectedRole.getEquip(1).info.ItemFightPower));

            mvc.sendCommand<UnwearEquipCommand>(roles.currentSelectedRole.getEquip(1));
            TestGame.pump(() => roles.currentSelectedRole.getEquip(1) == null);
        }

        [Fact]
        public void SoulWindowsAreLockedBelowTheirLevel()
        {
            // These commands act when sent: the toasts and shown checks follow without pumping.
            mvc.sendCommand<ShowQiangHunCommand>(roles.currentSelectedRole);
            Assert.True(toasted("[FF2F2F]开放等级：6级[-]"));
            Assert.False(TestGame.shown("SoulView"));
            mvc.sendCommand<ShowShenHunCommand>();
            Assert.True(toasted("[FF2F2F]开放等级：34级[-]"));

            // At level 6 the first soul view opens and shows the role's name, and at 34 the second
            // opens GodMonsterWindow.
            main.roleInfo.Level = 6;
            mvc.sendCommand<ShowQiangHunCommand>(roles.currentSelectedRole);
            Assert.True(TestGame.shown("SoulView"));
            Assert.Equal(main.nickName, TestGame.view<SoulView>("SoulView").txtName.text);
            main.roleInfo.Level = 34;
            mvc.sendCommand<ShowShenHunCommand>();
            Assert.True(TestGame.shown("GodMonsterWindow"));
        }

        [Fact]
        public void TheSkillWindowRefreshesWithTheOpenSkills()
        {
            open("SkillWindow");
            SkillWindow window = TestGame.view<SkillWindow>("SkillWindow");
            // Only the first skill is open for a new role, so only its label shows a level.
            TestGame.pump(() => window.txtSkill1.text == "LV.1");
            Assert.Equal("", window.txtSkill2.text);
        }

        [Fact]
        public void TowerFloorsFastFightRewardAndRanking()
        {
            HeroTowerModel tower = mvc.fetchModel<HeroTowerModel>();
            open("HeroTowerWindow");
            HeroTowerWindow window = TestGame.view<HeroTowerWindow>("HeroTowerWindow");
            Func<int, HeroTowerFloorItem> floor = i => (HeroTowerFloorItem)window.listFloors.items[i];
            // The tower list holds five floors, and floor 0 starts with the current-floor reward
            // title and the role icon.
            TestGame.pump(() => window.listFloors.numItems == 5 && floor(0).data != null);
            Assert.Equal("本关奖励", floor(0).txtTitle.text);
            Assert.True(floor(0).roleIcon.gameObject.activeSelf);

            TestGame.click("HeroTowerWindow", "bnFastFight");
            // A fast fight on floor 1 moves to layer 2 and turns floor 0's title into the
            // accumulated-reward title with its reward button.
            TestGame.pump(() => tower.CurrentTowerLayer == 2 && floor(0).txtTitle.text == "累积奖励");
            Assert.True(floor(0).bnGetWard.visible);

            // floor 2 asks 200 power, a level 1 role has 100
            TestGame.click("HeroTowerWindow", "bnFastFight");
            TestGame.pump(() => toasted("[FF0000]战力不足，无法通过第2层[-]"));
            Assert.Equal(2, tower.CurrentTowerLayer);

            // Taking the reward hides the button, sets the reward flag and adds one item with id
            // 500060 to the bag.
            TestGame.click("HeroTowerWindow", "bnGetReward");
            TestGame.pump(() => tower.HasGetReward && !floor(0).bnGetWard.visible && bag.getItemCounts(500060) == 1);
            Assert.True(floor(0).getChildByName("fightUI/txtRewardFlag").visible);

            // three fast-fight reports take the role to level 4: floors 2 to 4 pass, the top floor 5 is next
            for (int i = 0; i < 3; i++)
                mvc.fetchModel<BattleModel>().requestFightReport(1);
            TestGame.pump(() => main.level == 4);
            for (int layer = 3; layer <= 5; layer++)
            {
                TestGame.click("HeroTowerWindow", "bnFastFight");
                // The lambda captures the loop variable, but pump finishes before the next round
                // changes it.
                TestGame.pump(() => tower.CurrentTowerLayer == layer);
            }
            TestGame.click("HeroTowerWindow", "bnFastFight");
            TestGame.pump(() => toasted("[FF0000]战力不足，无法通过第5层[-]"));
            TestGame.frames();
            // Floor 4 is read after the refused fight and still shows the current-floor title and
            // no reward button.
            Assert.Equal("本关奖励", floor(4).txtTitle.text);
            Assert.False(floor(4).bnGetWard.visible);

            // at level 5 the top floor passes: it shows cleared, with its own reward
            mvc.fetchModel<BattleModel>().requestFightReport(1);
            TestGame.pump(() => main.level == 5);
            TestGame.click("HeroTowerWindow", "bnFastFight");
            TestGame.pump(() => floor(4).txtTitle.text == "累积奖励" && floor(4).bnGetWard.visible);
            TestGame.click("HeroTowerWindow", "bnGetReward");
            // Clearing the top floor and taking its reward gives 500 exp.
            TestGame.pump(() => toasted("[00FF00]获得经验：500[-]") && tower.HasGetReward);

            TestGame.click("HeroTowerWindow", "bnRank");
            HeroTowerRankWindow rank = TestGame.view<HeroTowerRankWindow>("HeroTowerRankWindow");
            TestGame.pump(() => rank.listRank.numItems > 0);
            HeroTowerListCell first = (HeroTowerListCell)rank.listRank.items[0];
            // The role must head the ranking at floor 5, with its name at the end of the label.
            Assert.Equal("5", first.txtFloor.text);
            Assert.EndsWith(main.nickName, first.txtName.text);
        }

        /// <summary>
        /// The arena of a fifth role, after the role of this test and three more: its four
        /// opponents, ranked 1 to 4 in the order the roles were made.
        /// </summary>
        private static PalaistraWindow openArena()
        {
            // Each boot and enterGame makes another role, so the role of the test plus these four
            // leave the last one fifth with four opponents.
            for (int i = 0; i < 4; i++)
            {
                TestGame.boot();
                TestGame.enterGame();
            }
            open("PalaistraWindow");
            PalaistraWindow window = TestGame.view<PalaistraWindow>("PalaistraWindow");
            // Waits until the fourth entry has a name and is visible, so the list is filled before
            // tests click it.
            TestGame.pump(() => window.listEnemys.numItems == 4 && window.getChildComponentByName<UILabel>("listEnemys/item3/name").text != "" && window.listEnemys.items[3].visible);
            return window;
        }

        [Fact]
        public void ChallengingAnArenaOpponentSpendsATryAndTakesItsRank()
        {
            PalaistraWindow window = openArena();
            PalaistraModel arena = mvc.fetchModel<PalaistraModel>();
            Assert.Equal(5, arena.mPlayerData.AthleticRanking);
            // A fresh arena role is ranked 5 with 5 tries, shown in txtTimes.
            Assert.Equal(5, arena.mPlayerData.Surplustimes);
            Assert.Equal("5", window.txtTimes.text);

            TestGame.click("PalaistraWindow", "listEnemys/item3/icon");
            ArenaRoleWindow other = TestGame.view<ArenaRoleWindow>("ArenaRoleWindow");
            StructRoleSimpleInfo rival = arena.mPlayerData.Enemys[3].Enemy;
            // Tapping an opponent's icon opens its role window with level and name.
            TestGame.pump(() => other.txtName.text == "LV." + rival.Level + " " + rival.RoleName);

            TestGame.click("PalaistraWindow", "listEnemys/item3/juedou");
            // The duel sets the opponent as the next map's arena target, then spends one try and
            // takes rank 4 for 10 arena points.
            Assert.Equal(rival.Id, mvc.fetchModel<BattleModel>().getNextMap().arenaTarget.Enemy.Id);
            TestGame.pump(() => arena.mPlayerData.Surplustimes == 4);
            Assert.Equal(4, arena.mPlayerData.AthleticRanking);
            TestGame.pump(() => main.arenaPoint == 10);
        }

        [Fact]
        public void NoArenaTriesLeftRefusesTheChallenge()
        {
            openArena();
            PalaistraModel arena = mvc.fetchModel<PalaistraModel>();
            // Tries set to 0 on the model are enough to refuse: a toast and no next map.
            arena.mPlayerData.Surplustimes = 0;
            TestGame.click("PalaistraWindow", "listEnemys/item0/juedou");
            Assert.True(toasted("你的战斗次数已用完！"));
            Assert.Null(mvc.fetchModel<BattleModel>().getNextMap());
        }

        [Fact]
        public void TheGuideShowsItsStepsOnceAndTheServerKeepsThem()
        {
            // A random user name gives a role that the server has not seen, so the guide starts at
            // step 1.
            string user = "guide" + Guid.NewGuid().ToString("N").Substring(0, 6);
            TestGame.boot();
            TestGame.enterGame(user);
            Assert.True(TestGame.shown("HelpWindow"));
            Assert.StartsWith("欢迎来到游戏！\n\n", TestGame.view<HelpWindow>("HelpWindow").getChildComponentByName<UILabel>("txtDesc").text);
            Assert.Equal(1, main.roleInfo.HelpId);

            // CheckGuideCommand moves HelpId from 1 to 2, and a second call leaves it at 2.
            mvc.sendCommand<CheckGuideCommand>();
            Assert.Equal(2, main.roleInfo.HelpId);
            mvc.sendCommand<CheckGuideCommand>();
            Assert.Equal(2, main.roleInfo.HelpId);
            // A skills request is sent and its answer awaited before rebooting.
            roles.requestSkillsInfo();
            TestGame.pump(() => roles.skillsInfo != null);

            TestGame.boot();
            TestGame.enterGame(user);
            // After a reboot the role still has HelpId 2, which can only come back from the
            // server.
            Assert.Equal(2, main.roleInfo.HelpId);
        }
    }
}
