/*
 * Checks the main screen after a role has entered the game: the badges under MainBottomBarView,
 * resources pushed by the server, CD keys, coin buying, function unlock levels, help text and
 * server time. The constructor starts the game, notes the entry time, enters, then redirects
 * Console into a ConsoleLog so toasts printed as "[toast] text" can be searched. It then waits
 * until the bag equips and roles have arrived, which several tests read. Dispose restores Console
 * before stopping the game. Badges are read from the first MainBottomBarView under
 * EngineLoop.roots as the names of its sprites.
 */
using System;
using System.IO;
using game.common.utils;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.dragonCity.models;
using game.modules.heroTower.model;
using game.modules.loginModule.commands;
using game.modules.mainModule.model;
using game.modules.mainModule.views;
using game.modules.roleModule.model;
using game.modules.roleModule.model.vo;
using game.service.data;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The main screen (issue 17): badges, role resources, VIP, recharge record, CD key, buying coins,
    /// function unlock, help and server time, against the stand-in server.
    /// </summary>
    [Collection("Engine")]
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Collects everything written to Console after the constructor redirects it, which toasted
        /// searches.
        /// </summary>
        private readonly StringWriter m_console = new ConsoleLog();
        /// <summary>
        /// Console.Out as it was when the test began, put back in Dispose.
        /// </summary>
        private readonly TextWriter m_out = Console.Out;
        private readonly int m_enteredAt;

        public MainTests()
        {
            TestGame.start();
            // Taken before enterGame, so it is the lower bound for the server time the role
            // receives.
            m_enteredAt = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            TestGame.enterGame();
            // Redirected only after entering, so output from the login itself is not in m_console.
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
            // Searches all text since the constructor, so a toast counts once it has appeared at
            // any time, and two toasts with the same text cannot be told apart.
            return m_console.ToString().Contains("[toast] " + text);
        }

        private static MainBottomBarView bar
        {
            get
            {
                // Passing true also searches inactive children, so the bar is found even when its
                // object is switched off; null is returned before it exists.
                foreach (GameObject go in EngineLoop.roots)
                {
                    MainBottomBarView[] found = go.GetComponentsInChildren<MainBottomBarView>(true);
                    if (found.Length > 0)
                    {
                        return found[0];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The badges that `screen` lists under TopLayer/MainBottomBarView: the sprites shown under the view.
        /// </summary>
        private static string[] badges
        {
            // GetComponentsInChildren without includeInactive counts only active sprites, and the
            // array follows the hierarchy order that the tests compare exactly.
            get { return Array.ConvertAll(bar.GetComponentsInChildren<UISprite>(), s => s.name); }
        }

        [Fact]
        public void TheMainScreenShowsItsBadgesAfterEnteringTheGame()
        {
            // a better equip in the bag, the free recruit due, and the stand-in server's world boss alive
            TestGame.pump(() => badges.Length == 3);
            // The order is compared as well as the names, so a badge moved in the hierarchy fails
            // this test.
            Assert.Equal(new[] { "betterEquipTip", "ghostAltarTip", "worldBOssTip" }, badges);
        }

        [Fact]
        public void PushedResourcesUpdateTheRoleAndItsBindings()
        {
            int coinSeen = 0, levelSeen = 0;
            // Each binding copies its value when the model updates that name, so coinSeen and
            // levelSeen show what the server pushed, not what the test read.
            main.addDataBinding(o => coinSeen = main.coin, "coin");
            main.addDataBinding(o => levelSeen = main.level, "level");
            int coin = main.coin;
            // Selling the purse must raise the bound coin by at least 250 and print the matching
            // toast.
            bag.requestSaleItem(bag.allItems.Find(i => i.cdata.name == "银币袋"));
            TestGame.pump(() => coinSeen >= coin + 250 && toasted("物品出售，获得银币:250"));

            // the first tower floor and its reward give 20 + 100 exp: level 2 at 100
            HeroTowerModel tower = mvc.fetchModel<HeroTowerModel>();
            // The fast fight toasts its 20 exp first, and the reward then brings the bound level
            // and the first role's level to 2.
            tower.requestTowerFastFight();
            TestGame.pump(() => toasted("[00FF00]获得经验：20[-]"));
            tower.requestTowerReward();
            TestGame.pump(() => levelSeen == 2 && roles.allRoles[0].info.Level == 2);
        }

        [Fact]
        public void ACDKeyWorksOnceAndRaisesTheVip()
        {
            int vipSeen = -1;
            // The binding on "vipInfo" records the VIP level each time the model pushes it.
            main.addDataBinding(o => vipSeen = main.vipInfo.Level, "vipInfo");
            int gold = main.yuanBao;
            main.exchangeCDKey("XXTL8888");
            // The first use of the key pays 100 yuanbao by mail and raises VIP to 1.
            TestGame.pump(() => toasted("领取成功，请打开邮件查收！") && vipSeen == 1 && main.yuanBao == gold + 100);

            // The same key again and an unknown key are each refused with their toast, and the
            // yuanbao stays at the raised amount.
            main.exchangeCDKey("XXTL8888");
            TestGame.pump(() => toasted("兑换码已被使用"));
            main.exchangeCDKey("NOSUCHKEY");
            TestGame.pump(() => toasted("兑换码不存在"));
            Assert.Equal(gold + 100, main.yuanBao);
        }

        [Fact]
        public void TheRechargeRecordArrives()
        {
            main.requestGetRechargeInfo();
            // The record is requested and awaited; its Result comes back as the string "TRUE".
            TestGame.pump(() => main.rechargeInfo != null);
            Assert.Equal("TRUE", main.rechargeInfo.Result);
        }

        [Fact]
        public void BuyingCoinsPaysYuanbaoWithinTheVipAllowance()
        {
            int coin = main.coin, gold = main.yuanBao;
            main.request_MsgBuyCoinData();
            // One purchase costs 10 yuanbao for at least 20000 coins and counts as the first buy
            // of the day.
            TestGame.pump(() => main.BuyCoinTimes == 1 && main.coin >= coin + 20000 && main.yuanBao == gold - 10);
            Assert.True(toasted("银币增加：20000"));

            // VIP 0 buys 5 times a day
            for (int i = 2; i <= 5; i++)
            {
                // The lambda captures the loop variable i, but pump returns before i changes, so
                // each wait sees that round's count.
                main.request_MsgBuyCoinData();
                TestGame.pump(() => main.BuyCoinTimes == i);
            }
            main.request_MsgBuyCoinData();
            // The sixth purchase at VIP 0 is refused with a toast.
            TestGame.pump(() => toasted("[FF2F2F]今日购买次数已用完[-]"));

            // VIP 1 buys 8 times
            main.exchangeCDKey("XXTL6666");
            // Reaching VIP 1 through a second key lets the sixth purchase go through.
            TestGame.pump(() => main.vipInfo.Level == 1);
            main.request_MsgBuyCoinData();
            TestGame.pump(() => main.BuyCoinTimes == 6);
        }

        [Fact]
        public void FunctionsOpenAtTheirLevel()
        {
            // checkFunctionIsOpen returns 0 when the function is open or has no level rule, as for
            // 99, and otherwise the level it needs: at level 1, 26 needs 6 and 27 needs 34.
            Assert.Equal(1, main.level);
            Assert.Equal(0, main.checkFunctionIsOpen(6));
            Assert.Equal(6, main.checkFunctionIsOpen(26));
            Assert.Equal(34, main.checkFunctionIsOpen(27));
            Assert.Equal(0, main.checkFunctionIsOpen(99));
            // Setting Level on roleInfo directly changes the model without any request from this
            // test; at 34, function 27 opens while 33 still needs 37.
            main.roleInfo.Level = 34;
            Assert.Equal(0, main.checkFunctionIsOpen(27));
            Assert.Equal(37, main.checkFunctionIsOpen(33));
        }

        [Fact]
        public void HelpFromTheDragonCityBreaksItsParagraphs()
        {
            // The window is opened through OpenWindowCommand as the game does, and its help button
            // shows HelpWindow with a blank line between the paragraphs.
            mvc.sendCommand<OpenWindowCommand>(new WindowVO("DragonCityWindow", null));
            TestGame.click("DragonCityWindow", "bnHelp");
            Assert.True(TestGame.shown("HelpWindow"));
            Assert.Equal("龙城副本需要与两位队友一同挑战。\n\n挑战次数每小时恢复一次，VIP可增加挑战次数上限。",
                TestGame.view<HelpWindow>("HelpWindow").getChildComponentByName<UILabel>("txtDesc").text);
        }

        [Fact]
        public void ServerTimeRunsOnFromTheRolesServerTime()
        {
            int start = main.roleInfo.ServerTime;
            // The role's server time must fall between one second before entering and thirty
            // seconds after.
            Assert.InRange(start, m_enteredAt - 1, m_enteredAt + 30);
            // ServerTime.getServerTime must have run on from the role's value without passing the
            // present time plus one second.
            Assert.InRange(ServerTime.getServerTime(), start, (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 1);
        }

        [Fact]
        public void TheAltarAndBetterEquipBadgesGoOnceRecruitedAndTheBestEquipsWorn()
        {
            // Starts from the three badges, then one recruit in GhostWindow must remove the altar
            // badge.
            TestGame.pump(() => badges.Length == 3);
            mvc.sendCommand<OpenWindowCommand>(new WindowVO("GhostWindow", null));
            TestGame.click("GhostWindow", "bnExtract1");
            TestGame.pump(() => Array.IndexOf(badges, "ghostAltarTip") < 0);
            foreach (int pos in new[] { 1, 2, 3, 6, 8 })
            {
                // postionForEquip is set to the slot before each tryUseEquip, and the first equip
                // listed for that profession and slot is worn.
                bag.postionForEquip = pos;
                roles.tryUseEquip(bag.getEquipsByBodyType(main.roleInfo.Profession, pos, true)[0]);
                TestGame.pump(() => roles.allRoles[0].getEquip(pos) != null);
            }
            // Once all five slots hold their best equips, only the world boss badge remains.
            TestGame.pump(() => !roles.hasBetterEquips);
            Assert.Equal(new[] { "worldBOssTip" }, badges);
        }

        [Fact]
        public void TheBagFullBadgeFollowsTheBagChanges()
        {
            // A pack size of 3 set on the model makes the bag count as full, and the badge must
            // appear after the bag changes through an equip being worn.
            bag.PackSize = 3;
            bag.postionForEquip = 1;
            roles.tryUseEquip(bag.getEquipsByBodyType(main.roleInfo.Profession, 1, true)[0]);
            TestGame.pump(() => Array.IndexOf(badges, "bagFullTip") >= 0);
        }

        [Fact]
        public void TheGodMonsterBadgeWaitsForItsFunction()
        {
            // The same call is ignored at level 1 and shows the badge at level 34, both read at
            // once without pumping.
            bar._onGodMonsterTip(true);
            Assert.DoesNotContain("godMonsterTip", badges);
            main.roleInfo.Level = 34;
            bar._onGodMonsterTip(true);
            Assert.Contains("godMonsterTip", badges);
        }

        [Fact]
        public void TheDragonCityBadgeShowsWithFullTriesAndAStageLeft()
        {
            // a new role: all tries, no stage fought, so no stage data
            DragonCityModel dc = mvc.fetchModel<DragonCityModel>();
            // A new role's fight info comes back with no stage data, and that alone shows the
            // badge.
            dc.requestTeamFightInfo();
            TestGame.pump(() => dc.DragonCityInfo != null);
            Assert.Null(dc.DragonCityInfo.TeamFightData);
            Assert.Contains("dragonCityTip", badges);

            // Hand-built info with full tries and one stage fought 3 times hides the badge; 1 time
            // shows it; one try fewer hides it again.
            MsgGetTeamFightResult info = new MsgGetTeamFightResult { TeamFightResidue = dc.maxTimes };
            dc.DragonCityInfo = info;
            info.TeamFightData = new StructTeamFightData();
            info.TeamFightData.FightDatas.Add(new StructTeamFightData.TeamFightData { TeamFightGuanQia = 5200001, TeamFightTimes = 3 });
            // The fields are changed directly on the object, so updateBinding must be called each
            // time for the bar to re-evaluate the badge.
            dc.updateBinding("DragonCityInfo");
            Assert.DoesNotContain("dragonCityTip", badges);
            info.TeamFightData.FightDatas[0].TeamFightTimes = 1;
            dc.updateBinding("DragonCityInfo");
            Assert.Contains("dragonCityTip", badges);
            info.TeamFightResidue = dc.maxTimes - 1;
            dc.updateBinding("DragonCityInfo");
            Assert.DoesNotContain("dragonCityTip", badges);
        }

        [Fact]
        public void TheGuildBadgeShowsASignInDueOnceInAGuild()
        {
            // Uses GuildTests' helpers to make a guild, then closes and reopens the guild window;
            // after that the sign-in badge must appear.
            GuildTests.createGuild("星辰");
            TestGame.click("SociatyWindow", "bnCloseWindow");
            GuildTests.open("SociatyWindow");
            TestGame.pump(() => Array.IndexOf(badges, "mSociatyTip") >= 0);
        }
    }
}
