// Stand-in for the game server's shops: the goods of a shop (501) and buying one (502), paid in
// yuanbao, coin or pet soul, with the bought item put into the bag.
using System;
using System.Collections;
using System.Collections.Generic;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int SHOP_GUILD = 5, SHOP_GHOST = 6, SHOP_STOCK = 5;

		void registerStore()
		{
			on<MsgShopData>(501, (s, req) =>
			{
				var r = new MsgShopResult { ShopType = req.ShopType };
				r.ShopItemInfo.AddRange(shopOf(s.role, req.ShopType));
				return r;
			});
			on<MsgShopBuyData>(502, (s, req) =>
			{
				var r = new MsgShopBuyResult { Result = "FALSE", ShopType = req.ShopType };
				var g = shopOf(s.role, req.ShopType).Find(x => x.Id == req.Id);
				if (g == null || g.RemainCounts <= 0)
				{
					r.ResultMsg = "已售完";
					return r;
				}
				var info = s.role.info;
				int have = g.MoneyType == 1 ? info.YuanBao : g.MoneyType == 2 ? info.Coin : info.PetSoul;
				if (have < g.Price)
				{
					r.ResultMsg = g.MoneyType == 1 ? "元宝不足" : g.MoneyType == 2 ? "银币不足" : "魂玉不足";
					return r;
				}
				if (g.MoneyType == 1)
				{
					info.YuanBao -= g.Price;
					syncGold(s);
				}
				else if (g.MoneyType == 2)
				{
					info.Coin -= g.Price;
					syncCoin(s);
				}
				else
				{
					info.PetSoul -= g.Price;
					syncPetSoul(s);
				}
				g.RemainCounts--;
				giveItem(s, g.ItemTempletId, g.Counts);
				r.Result = "TRUE";
				return r;
			});
		}

		/// <summary>
		/// A role's goods of a shop, made on first ask with SHOP_STOCK of each: the ghost shop sells
		/// the items that ghosts are made of (CPetTemplate compoundNeedItem) for pet soul, the guild
		/// shop the bag items (CEquipment type 2) for coin; other shops sell nothing.
		/// </summary>
		List<StructShopItemInfo> shopOf(Role role, int shopType)
		{
			if (role.shops == null)
				role.shops = new Dictionary<int, List<StructShopItemInfo>>();
			List<StructShopItemInfo> goods;
			if (role.shops.TryGetValue(shopType, out goods))
				return goods;
			role.shops[shopType] = goods = new List<StructShopItemInfo>();
			var ids = new List<int>();
			if (shopType == SHOP_GHOST)
			{
				foreach (Hashtable pet in table("CPetTemplate").Values)
				{
					int id = Convert.ToInt32(pet["compoundNeedItem"]);
					if (!ids.Contains(id))
						ids.Add(id);
				}
			}
			else if (shopType == SHOP_GUILD)
			{
				foreach (Hashtable row in table("CEquipment").Values)
					if (Convert.ToInt32(row["type"]) == 2)
						ids.Add(Convert.ToInt32(row["id"]));
			}
			ids.Sort();
			foreach (int id in ids)
			{
				int q = Convert.ToInt32(((Hashtable)table("CEquipment")[id.ToString()])["baseQuality"]);
				goods.Add(new StructShopItemInfo
				{
					Id = goods.Count + 1, ItemTempletId = id, ItemQuailty = q, ItemType = 2, Counts = 1, RemainCounts = SHOP_STOCK,
					MoneyType = shopType == SHOP_GHOST ? 3 : 2, Price = shopType == SHOP_GHOST ? 10 * q : 1000 * q,
				});
			}
			return goods;
		}
	}

	public partial class Role
	{
		public Dictionary<int, List<StructShopItemInfo>> shops;
	}
}
