/*
 * Drives the client's bag, the bag windows and a shop against the server that TestGame starts,
 * then checks models and views after each reply. Each test builds a fresh game in the constructor
 * and waits until the bag's equips have loaded. From then on it captures console output, so toasts
 * can be read back as "[toast] " lines. Replies come asynchronously, so every check on server
 * state waits in TestGame.pump for its condition. A check made right after a click, with no pump,
 * shows the client decided on its own. The push helper feeds a bag change into the client's
 * receive path with no server involved.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.bag.views;
using game.modules.mainModule.model;
using game.modules.store.model;
using game.modules.store.views;
using game.service.data;
using game.service.socket;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The bag (issue 8) against the stand-in server: a new role starts with 7 equips (qualities 1 to 5)
    /// and 2 items, 50 slots and 500 yuanbao.
    /// </summary>
    [Collection("Engine")]
    public class BagTests : IDisposable
    {
        private readonly StringWriter m_console = new ConsoleLog();
        private readonly TextWriter m_out = Console.Out;

        /// <summary>
        /// Console is redirected only after entering the game, so login output never reaches
        /// m_console. The pump then blocks until the bag load has filled allEquips, which every
        /// test reads.
        /// </summary>
        public BagTests()
        {
            TestGame.start();
            TestGame.enterGame();
            Console.SetOut(m_console);
            TestGame.pump(() => bag.allEquips.Count > 0);
        }

        public void Dispose()
        {
            // Console is restored before stopping, so output written while the game shuts down
            // goes to the real console.
            Console.SetOut(m_out);
            TestGame.stop();
        }

        private static MVCCharge mvc { get { return MVCCharge.Instance; } }
        private static BagModel bag { get { return mvc.fetchModel<BagModel>(); } }
        private static MainModel main { get { return mvc.fetchModel<MainModel>(); } }

        private bool toasted(string text)
        {
            // Matches anywhere in the whole captured log, so a toast shown earlier in the same
            // test still counts. Tests that expect two similar toasts tell them apart by their
            // colour tags.
            return m_console.ToString().Contains("[toast] " + text);
        }

        /// <summary>
        /// A bag push (138) as if the server had sent it.
        /// </summary>
        private static void push(MsgSysPackChangeResult msg)
        {
            // Reflection on the private _parsePackage: renaming it or changing its parameters
            // makes GetMethod return null, and the tests fail at run time, not at compile time.
            // The message is packed by SocketSendCommandCell as command 138 and handed to the
            // receive parser.
            typeof(SocketSevice).GetMethod("_parsePackage", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(SocketSevice.Instance, new object[] { new SocketSendCommandCell(138, msg).packageData });
        }

        private static BagItemVO equip(int templetId)
        {
            // Null when no equip of that templet is in the bag, which is how the tests see an
            // equip removed.
            return bag.allEquips.FirstOrDefault(e => e.cdata.id == templetId);
        }

        [Fact]
        public void LoadSplitsEquipsAndItemsAndTheWindowOpensOnTheEquips()
        {
            Assert.Equal(50, bag.PackSize);
            Assert.Equal(7, bag.allEquips.Count);
            // The order 510002 before 510001 is asserted, not only the content.
            Assert.Equal(new[] { 510002, 510001 }, bag.allItems.Select(i => i.cdata.id));
            Assert.Equal(5, bag.getItemCounts(510001));
            Assert.Equal("物攻 30-60", equip(100102).mainPropDesc);
            // The boundary is checked on both sides, 42 and 43 extra slots, so an off-by-one in
            // checkBagFull fails one of the two asserts.
            Assert.False(bag.checkBagFull(42));
            Assert.True(bag.checkBagFull(43));

            // the window opens on the equips
            mvc.sendCommand<OpenWindowCommand>(new WindowVO("BagWindow", null));
            BagWindow window = TestGame.view<BagWindow>("BagWindow");
            Assert.Equal(bag.getEquipsForBag(0), window.listItems.items.Select(it => it.data));
            Assert.Equal("7/50", window.txtSize.text);
        }

        [Fact]
        public void FastSellSellsTheWhiteEquipsAndRefreshes()
        {
            // Coin before the sale; the two white equips sell for 200 in all.
            int coin = main.coin;
            BagFastSellWindow window = TestGame.view<BagFastSellWindow>("BagFastSellUI");
            window.show(null);
            // Waits until the window has shown two white equips before the bag is changed.
            TestGame.pump(() => window.txtNum1.text.Contains("白色装备:2"));
            // dropped here only: the bag fetched again after the sale has it back
            MsgSysPackChangeResult drop = new MsgSysPackChangeResult();
            drop.ItemIds.Add(equip(100601).info.ItemId);
            push(drop);
            TestGame.pump(() => equip(100601) == null);

            TestGame.click("BagFastSellUI", "bnSell1");
            // All three effects are waited for together because they may land at different times.
            TestGame.pump(() => window.txtNum1.text.Contains("白色装备:0") && main.coin == coin + 200 && equip(100601) != null);
            Assert.True(toasted("物品出售，获得银币:200"));
            // 7 equips less the 2 white ones sold leaves 5, with 100601 counted again after the
            // refetch.
            Assert.Equal(5, bag.allEquips.Count);
            Assert.DoesNotContain(bag.allEquips, e => e.info.ItemQulity == 1);

            // With no white equips left, a second sale only toasts a refusal.
            TestGame.click("BagFastSellUI", "bnSell1");
            TestGame.pump(() => toasted("[ff0000]无装备可出售[-]"));
        }

        [Fact]
        public void UsingItemsGivesCoinAndTooManyIsRefused()
        {
            int coin = main.coin;
            int id = bag.getItemByCid(510001).info.ItemId;
            bag.requestUseItem(id, 2);
            // Using 2 of the 5 stacked 510001 gives 1000 coin, 500 each, and leaves a stack of 3.
            TestGame.pump(() => toasted("获得1000银币") && bag.getItemCounts(510001) == 3 && main.coin == coin + 1000);

            // 4 is more than the 3 left, so the use is refused and the stack stays 3.
            bag.requestUseItem(id, 4);
            TestGame.pump(() => toasted("物品数量不足"));
            Assert.Equal(3, bag.getItemCounts(510001));
        }

        [Fact]
        public void ExtendAfterTheConfirmAndOnceRememberedWithoutIt()
        {
            ExtBagWindow ext = TestGame.view<ExtBagWindow>("ExtBagUI");
            ext.show();
            // The first click only opens the yuanbao confirm. PackSize is read at once, showing
            // nothing was bought before OK.
            TestGame.click("ExtBagUI", "bnExt");
            Assert.True(TestGame.shown("ExpendGoldTipWindow"));
            Assert.Equal(50, bag.PackSize);

            // Ticking remember before OK makes later extensions skip the confirm.
            TestGame.view<ExpendGoldTipWindow>("ExpendGoldTipWindow").toggRemember.value = true;
            TestGame.click("ExpendGoldTipWindow", "bnOK");
            // Each extension adds 10 slots for 100 yuanbao: 50 to 60 slots, 500 to 400 yuanbao.
            TestGame.pump(() => bag.PackSize == 60 && main.yuanBao == 400);
            Assert.False(TestGame.shown("ExpendGoldTipWindow"));
            Assert.Equal("70", ext.getChildComponentByName<UILabel>("txtNextSize").text);

            TestGame.click("ExtBagUI", "bnExt");
            // Read right after the click, so the client skips the confirm on its own. The second
            // extension then goes 60 to 70 slots and 400 to 300 yuanbao.
            Assert.False(TestGame.shown("ExpendGoldTipWindow"));
            TestGame.pump(() => bag.PackSize == 70 && main.yuanBao == 300);
        }

        [Fact]
        public void ExtendIsRefusedWithTooLittleYuanbao()
        {
            // Five extensions take 50 slots to 100 and spend all 500 yuanbao at 100 each. They are
            // sent back to back without waiting for replies.
            for (int i = 0; i < 5; i++)
            {
                bag.request_MsgExtendPackageData();
            }
            TestGame.pump(() => bag.PackSize == 100 && main.yuanBao == 0);

            bag.request_MsgExtendPackageData();
            // The model's refusal follows the reply and carries the [FF2F2F] tag.
            TestGame.pump(() => toasted("[FF2F2F]元宝不足[-]"));
            Assert.Equal(100, bag.PackSize);

            ExtBagWindow ext = TestGame.view<ExtBagWindow>("ExtBagUI");
            ext.show();
            TestGame.click("ExtBagUI", "bnExt");
            // The window's own refusal, tagged [FF0000], is read without pumping. The client shows
            // it before any request, and no confirm opens.
            Assert.True(toasted("[FF0000]元宝不足[-]"));
            Assert.False(TestGame.shown("ExpendGoldTipWindow"));
        }

        [Fact]
        public void OnePushRemovesThenChangesThenAdds()
        {
            BagItemVO sword = equip(100101), hat = equip(100201);
            SturctItemInfo coins = bag.getItemByCid(510001).info;
            int bigBags = bag.getItemByCid(510002).info.ItemId;
            // One push removes two equips, restacks 510001 to 9 and adds two items. The hat is
            // removed and added again in the same push, so it ends up present. Equips drop from 7
            // to 6 only through the sword.
            MsgSysPackChangeResult msg = new MsgSysPackChangeResult();
            msg.ItemIds.Add(sword.info.ItemId);
            msg.ItemIds.Add(hat.info.ItemId);
            msg.ItemInfos.Add(new SturctItemInfo { ItemId = coins.ItemId, ItemTempletId = 510001, ItemStack = 9, ItemQulity = 1 });
            // the hat comes back as new in the same push, the sword stays removed
            msg.NewItemInfos.Add(new SturctItemInfo { ItemId = hat.info.ItemId, ItemTempletId = 100201, ItemStack = 1, ItemQulity = 1 });
            msg.NewItemInfos.Add(new SturctItemInfo { ItemId = 999, ItemTempletId = 510002, ItemStack = 1, ItemQulity = 3 });
            push(msg);

            TestGame.pump(() => bag.getItemCounts(510001) == 9);
            Assert.Null(equip(100101));
            Assert.NotNull(equip(100201));
            Assert.Equal(6, bag.allEquips.Count);
            // New items come first in allItems, ahead of the items already held.
            Assert.Equal(new[] { 999, bigBags, coins.ItemId }, bag.allItems.Select(i => i.info.ItemId));
        }

        [Fact]
        public void BuyingInAShopPaysAndFillsTheBag()
        {
            StoreModel store = mvc.fetchModel<StoreModel>();
            // the guild's shop button opens it so
            mvc.sendCommand<OpenWindowCommand>(new WindowVO("StoreWindow", 5));
            // Waits for the shop's reply before reading its goods.
            TestGame.pump(() => store.shopInfo != null);
            StructShopItemInfo coinBags = store.shopInfo.ShopItemInfo.First(g => g.ItemTempletId == 510001);
            int coin = main.coin;

            // The buy button is found by the entry's index in ShopItemInfo, so the list's rows
            // must follow that order.
            TestGame.click("StoreWindow", "listGoods/item" + store.shopInfo.ShopItemInfo.IndexOf(coinBags) + "/bnBuy");
            // The stack of 510001 goes from 5 to 6 and coin drops by the listed price.
            TestGame.pump(() => toasted("购买成功") && bag.getItemCounts(510001) == 6 && main.coin == coin - coinBags.Price);
            // Remaining stock is looked up by Id in the current shopInfo, in a pump of its own,
            // since the shop data may update later than the bag.
            TestGame.pump(() => store.shopInfo.ShopItemInfo.First(g => g.Id == coinBags.Id).RemainCounts == coinBags.RemainCounts - 1);
        }
    }
}
