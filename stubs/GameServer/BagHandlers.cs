// Stand-in for the game server's bag: a bag per role kept in memory, answering the bag (204),
// use or wear (210), sell (211) and extend (504) commands, and pushing the bag changes (138) and
// the money that changes with them (109 coin, 110 yuanbao).
using System;
using System.Collections;
using System.Collections.Generic;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int BAG_START_SIZE = 50, BAG_MAX_SIZE = 200, BAG_EXT_SIZE = 10, BAG_EXT_COST = 100;

		// template id and count a new role starts with: equips of qualities 1 to 5, a few items
		static readonly int[,] BAG_START = { { 100101, 1 }, { 100102, 1 }, { 100201, 1 }, { 100202, 1 }, { 100301, 1 }, { 100601, 1 }, { 100801, 1 }, { 510001, 5 }, { 510002, 2 } };

		void registerBag()
		{
			on<MsgPackItemInfoData>(204, (s, req) =>
			{
				var r = new MsgPackItemInfoResult();
				r.PackSize = bagOf(s.role).size;
				r.ItemInfo.AddRange(bagOf(s.role).items);
				return r;
			});
			on<MsgUseItemData>(210, (s, req) => useItem(s, req));
			on<MsgSellItemData>(211, (s, req) =>
			{
				var bag = bagOf(s.role);
				var changed = new List<SturctItemInfo>();
				var removed = new List<int>();
				int coin = 0;
				foreach (var si in req.SellItems)
				{
					var it = bag.items.Find(x => x.ItemId == si.ItemId);
					if (it == null || si.ItemCount <= 0 || si.ItemCount > it.ItemStack)
						return new MsgSellItemResult { Result = "FALSE" };
				}
				foreach (var si in req.SellItems)
				{
					var it = bag.items.Find(x => x.ItemId == si.ItemId);
					coin += sellPrice(it) * si.ItemCount;
					takeFromBag(bag, it, si.ItemCount, changed, removed);
				}
				s.role.info.Coin += coin;
				syncCoin(s);
				pushBag(s, removed, changed, null);
				return new MsgSellItemResult { Result = "TRUE", Coin = coin };
			});
			on<MsgExtendPackageData>(504, (s, req) =>
			{
				var bag = bagOf(s.role);
				var r = new MsgExtendPackageResult { Result = "FALSE" };
				if (bag.size >= BAG_MAX_SIZE)
					r.ResultMsg = "已经到达最大数量";
				else if (s.role.info.YuanBao < BAG_EXT_COST)
					r.ResultMsg = "元宝不足";
				else
				{
					s.role.info.YuanBao -= BAG_EXT_COST;
					syncGold(s);
					bag.size = Math.Min(bag.size + BAG_EXT_SIZE, BAG_MAX_SIZE);
					r.Result = "TRUE";
				}
				r.PackageCount = bag.size;
				return r;
			});
		}

		/// <summary>
		/// An equip (template type 1) is worn at EquipPosition by the role (EquipType 1) or the pet
		/// PetId (EquipType 2); what was worn there goes back into the bag. An item (type 2) is used
		/// up and gives coin: 500 a piece times its quality.
		/// </summary>
		MsgUseItemResult useItem(Session s, MsgUseItemData req)
		{
			var bag = bagOf(s.role);
			var r = new MsgUseItemResult { Result = "FALSE" };
			var it = bag.items.Find(x => x.ItemId == req.ItemId);
			if (it == null || req.ItemCount <= 0 || req.ItemCount > it.ItemStack)
			{
				r.ResultInfo = "物品数量不足";
				return r;
			}
			var changed = new List<SturctItemInfo>();
			var removed = new List<int>();
			var added = new List<SturctItemInfo>();
			r.ItemType = itemType(it.ItemTempletId);
			if (r.ItemType == 1)
			{
				if (req.EquipType != 1 && req.EquipType != 2)
				{
					r.ResultInfo = "装备无法使用";
					return r;
				}
				var worn = wornOf(s.role, req.EquipType == 1 ? 0 : req.PetId);
				var old = worn.Find(x => x.Position == req.EquipPosition);
				if (old != null)
				{
					worn.Remove(old);
					old.Position = 0;
					bag.items.Add(old);
					added.Add(old);
				}
				bag.items.Remove(it);
				removed.Add(it.ItemId);
				it.Position = req.EquipPosition;
				worn.Add(it);
			}
			else
			{
				var loot = new StructLootInfo { Coin = 500 * it.ItemQulity * req.ItemCount };
				r.LootInfo.Add(loot);
				takeFromBag(bag, it, req.ItemCount, changed, removed);
				s.role.info.Coin += loot.Coin;
				syncCoin(s);
			}
			pushBag(s, removed, changed, added);
			r.Result = "TRUE";
			return r;
		}

		/// <summary>
		/// Equips sell for 100 times quality times their needed level (at least 1), items for 50
		/// times quality a piece.
		/// </summary>
		int sellPrice(SturctItemInfo it)
		{
			var row = table("CEquipment")[it.ItemTempletId.ToString()] as Hashtable;
			if (itemType(it.ItemTempletId) == 1)
				return 100 * it.ItemQulity * Math.Max(1, Convert.ToInt32(row["levelRequire"]));
			return 50 * it.ItemQulity;
		}

		int itemType(int templetId)
		{
			var row = table("CEquipment")[templetId.ToString()] as Hashtable;
			return Convert.ToInt32(row["type"]);
		}

		void takeFromBag(Bag bag, SturctItemInfo it, int count, List<SturctItemInfo> changed, List<int> removed)
		{
			it.ItemStack -= count;
			if (it.ItemStack > 0)
				changed.Add(it);
			else
			{
				bag.items.Remove(it);
				removed.Add(it.ItemId);
			}
		}

		/// <summary>
		/// The role's bag, made on first use with the starting items.
		/// </summary>
		public Bag bagOf(Role role)
		{
			if (role.bag == null)
			{
				role.bag = new Bag { size = BAG_START_SIZE };
				for (int i = 0; i < BAG_START.GetLength(0); i++)
					role.bag.items.Add(newItem(role.bag, BAG_START[i, 0], BAG_START[i, 1]));
			}
			return role.bag;
		}

		/// <summary>
		/// Puts count of a template into the role's bag and pushes the change: an item (type 2) goes
		/// onto a stack of the same template when there is one, an equip is always new.
		/// </summary>
		public void giveItem(Session s, int templetId, int count)
		{
			var bag = bagOf(s.role);
			var stack = itemType(templetId) == 2 ? bag.items.Find(x => x.ItemTempletId == templetId) : null;
			if (stack != null)
			{
				stack.ItemStack += count;
				pushBag(s, null, new List<SturctItemInfo> { stack }, null);
				return;
			}
			var it = newItem(bag, templetId, count);
			bag.items.Add(it);
			pushBag(s, null, null, new List<SturctItemInfo> { it });
		}

		/// <summary>
		/// Takes count of the item ItemId out of the role's bag and pushes the change; false when
		/// the bag holds fewer.
		/// </summary>
		public bool takeItem(Session s, int itemId, int count)
		{
			var bag = bagOf(s.role);
			var it = bag.items.Find(x => x.ItemId == itemId);
			if (it == null || count > it.ItemStack)
				return false;
			var changed = new List<SturctItemInfo>();
			var removed = new List<int>();
			takeFromBag(bag, it, count, changed, removed);
			pushBag(s, removed, changed, null);
			return true;
		}

		void pushBag(Session s, List<int> removed, List<SturctItemInfo> changed, List<SturctItemInfo> added)
		{
			var m = new MsgSysPackChangeResult();
			if (removed != null) m.ItemIds.AddRange(removed);
			if (changed != null) m.ItemInfos.AddRange(changed);
			if (added != null) m.NewItemInfos.AddRange(added);
			s.push(138, m);
		}

		/// <summary>
		/// A new item of a template: quality from the template; an equip gets one main attribute
		/// (its type from the body type, value from quality and level) and a fight power.
		/// </summary>
		SturctItemInfo newItem(Bag bag, int templetId, int count)
		{
			var row = table("CEquipment")[templetId.ToString()] as Hashtable;
			int q = Convert.ToInt32(row["baseQuality"]);
			var it = new SturctItemInfo { ItemId = ++bag.lastId, ItemTempletId = templetId, ItemStack = count, ItemQulity = q };
			if (Convert.ToInt32(row["type"]) == 1)
			{
				int lv = Convert.ToInt32(row["levelRequire"]), body = Convert.ToInt32(row["bodyType"]);
				int v = 10 * q + 2 * lv;
				it.ItemFightPower = 100 * q + 10 * lv;
				it.ItemGodFlg = q >= 5 ? 1 : 0;
				it.Attribute = new StructEquipAttribute();
				it.Attribute.BaseAttribute.Add(new StructAttribute { Type = body == 1 ? 1 : body == 6 || body == 8 ? 10 : 2, HaveTwoValue = body == 1 ? 1 : 0, MinValue = v, MaxValue = 2 * v });
			}
			return it;
		}
	}

	public class Bag
	{
		public int size, lastId;
		public List<SturctItemInfo> items = new List<SturctItemInfo>();
		// worn equips by owner: 0 the role, else the pet id
		public Dictionary<int, List<SturctItemInfo>> worn = new Dictionary<int, List<SturctItemInfo>>();
	}

	public partial class Role
	{
		public Bag bag;
	}
}
