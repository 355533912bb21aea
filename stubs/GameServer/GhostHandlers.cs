// Stand-in for the game server's ghosts (pets): the role's ghost list (703), recruiting (704),
// resolving ghosts into pet soul (705), upgrading a ghost's CyLevel (707) and its reborn (708). A new
// role starts with a few ghosts, one of them fighting and one already upgraded.
using System;
using System.Collections;
using System.Collections.Generic;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int FREE_EXTRACT_CD = 86400, EXTRACT_COST = 50, EXTRACT_LUCKY_EVERY = 10, UPGRADE_STONE = 500060;

		// template id, FightFlg and CyLevel of the ghosts a new role starts with
		static readonly int[,] GHOSTS_START = { { 1001, 1, 0 }, { 1002, 0, 0 }, { 1004, 0, 0 }, { 1003, 0, 1 } };

		readonly Random m_ghostRandom = new Random();

		void registerGhost()
		{
			on<MsgQueryPetFightFlgData>(703, (s, req) =>
			{
				var r = new MsgQueryPetFightFlgResult { Result = "TRUE" };
				r.PetFightFlgs.AddRange(ghostsOf(s.role));
				return r;
			});
			on<MsgPetExtractData>(704, (s, req) => extract(s, req));
			on<MsgResolvePetData>(705, (s, req) =>
			{
				var ghosts = ghostsOf(s.role);
				int soul = 0;
				foreach (int id in req.PetList)
				{
					var g = ghosts.Find(x => x.PetId == id);
					if (g == null)
						return new MsgResolvePetResult { Result = "FALSE", ResultMsg = "元神不存在" };
					if (g.FightFlg == 1)
						return new MsgResolvePetResult { Result = "FALSE", ResultMsg = "出战状态下不可以分解" };
					soul += Convert.ToInt32(petRow(g.PetTemletId)["resolveGetPetSoul"]);
				}
				ghosts.RemoveAll(x => req.PetList.Contains(x.PetId));
				s.role.info.PetSoul += soul;
				syncPetSoul(s);
				return new MsgResolvePetResult { Result = "TRUE", GetPetSoul = soul };
			});
			on<MsgPetCyUpData>(707, (s, req) =>
			{
				var g = ghostsOf(s.role).Find(x => x.PetId == req.PetId);
				var next = g == null ? null : petCyRow(g.PetTemletId, g.CyLevel + 1);
				int soul = 0, stones = 0;
				if (next != null)
				{
					soul = Convert.ToInt32(next["resolveBackFragment"]) - petCyBack(g, "resolveBackFragment");
					stones = Convert.ToInt32(next["resolveBackStone"]) - petCyBack(g, "resolveBackStone");
				}
				var stack = bagOf(s.role).items.Find(x => x.ItemTempletId == UPGRADE_STONE);
				string refused = g == null ? "元神不存在"
					: next == null ? "已经是最高品阶"
					: s.role.info.PetSoul < soul ? "魂玉不足"
					: (stack == null ? 0 : stack.ItemStack) < stones ? "升品石不足" : null;
				if (refused != null)
					return new MsgPetCyUpResult { Result = "FALSE", ResultMsg = refused };
				s.role.info.PetSoul -= soul;
				syncPetSoul(s);
				if (stones > 0)
					takeItem(s, stack.ItemId, stones);
				g.CyLevel++;
				g.FightPower = ghostPower(g);
				return new MsgPetCyUpResult { Result = "TRUE", PetFightFlg = g };
			});
			on<MsgPetRebornData>(708, (s, req) =>
			{
				var g = ghostsOf(s.role).Find(x => x.PetId == req.PetId);
				string refused = g == null ? "元神不存在"
					: g.FightFlg == 1 ? "出战状态下不可以重生"
					: g.CyLevel == 0 ? "该元神无需重生" : null;
				if (refused != null)
					return new MsgPetRebornResult { Result = "FALSE", ResultMsg = refused };
				s.role.info.PetSoul += petCyBack(g, "resolveBackFragment");
				syncPetSoul(s);
				int stones = petCyBack(g, "resolveBackStone");
				if (stones > 0)
					giveItem(s, UPGRADE_STONE, stones);
				g.CyLevel = 0;
				g.FightPower = ghostPower(g);
				return new MsgPetRebornResult { Result = "TRUE" };
			});
		}

		/// <summary>
		/// One (LotteryType 1) or ten (2) draws, with the free recruit once a day (ExpendType 1, one
		/// draw) or for EXTRACT_COST yuanbao a draw (2; ten cost nine). Every EXTRACT_LUCKY_EVERY-th
		/// draw of the role gives a ghost of the best quality; otherwise a draw gives a ghost one time
		/// in three, else 1 to 5 of a ghost's fragments.
		/// </summary>
		MsgPetExtractResult extract(Session s, MsgPetExtractData req)
		{
			var info = s.role.info;
			int draws = req.LotteryType == 1 ? 1 : req.LotteryType == 2 ? 10 : 0;
			int cost = req.ExpendType == 2 ? EXTRACT_COST * Math.Min(draws, 9) : 0;
			string refused = draws == 0 || (req.ExpendType != 1 && req.ExpendType != 2) ? "招募类型错误"
				: req.ExpendType == 1 && (draws != 1 || unixNow() - info.PetFreeRxtractTime < FREE_EXTRACT_CD) ? "免费招募时间未到"
				: info.YuanBao < cost ? "元宝不足" : null;
			if (refused != null)
				return new MsgPetExtractResult { Result = "FALSE", ResultMsg = refused };
			if (req.ExpendType == 1)
				info.PetFreeRxtractTime = unixNow();
			else
			{
				info.YuanBao -= cost;
				syncGold(s);
			}

			var pets = new List<Hashtable>();
			Hashtable best = null;
			foreach (Hashtable row in table("CPetTemplate").Values)
			{
				pets.Add(row);
				if (best == null || Convert.ToInt32(row["quality"]) > Convert.ToInt32(best["quality"]))
					best = row;
			}
			var r = new MsgPetExtractResult { Result = "TRUE" };
			for (int i = 0; i < draws; i++)
			{
				bool lucky = ++info.PetExtractTimes % EXTRACT_LUCKY_EVERY == 0;
				var pet = lucky ? best : pets[m_ghostRandom.Next(pets.Count)];
				int templetId = Convert.ToInt32(pet["id"]);
				if (lucky || m_ghostRandom.Next(3) == 0)
				{
					addGhost(s.role, templetId, 0, 0);
					r.LootInfo.Add(new StructLootInfo { PetTempletId = templetId, ItemCount = 1, ItemQuality = Convert.ToInt32(pet["quality"]) });
				}
				else
				{
					int itemId = Convert.ToInt32(pet["compoundNeedItem"]), count = 1 + m_ghostRandom.Next(5);
					giveItem(s, itemId, count);
					var item = table("CEquipment")[itemId.ToString()] as Hashtable;
					r.LootInfo.Add(new StructLootInfo { ItemId = itemId, ItemCount = count, ItemQuality = Convert.ToInt32(item["baseQuality"]) });
				}
			}
			r.PetExtractFreeTime = info.PetFreeRxtractTime;
			r.PetExtractTimes = info.PetExtractTimes;
			return r;
		}

		/// <summary>
		/// The role's ghosts, made on first use with GHOSTS_START.
		/// </summary>
		public List<StructPetFightFlg> ghostsOf(Role role)
		{
			if (role.ghosts == null)
			{
				role.ghosts = new List<StructPetFightFlg>();
				for (int i = 0; i < GHOSTS_START.GetLength(0); i++)
					addGhost(role, GHOSTS_START[i, 0], GHOSTS_START[i, 1], GHOSTS_START[i, 2]);
			}
			return role.ghosts;
		}

		void addGhost(Role role, int templetId, int fightFlg, int cyLevel)
		{
			var g = new StructPetFightFlg { PetId = ++role.lastPetId, PetTemletId = templetId, Level = 1, FightFlg = fightFlg, CyLevel = cyLevel, Quailty = Convert.ToInt32(petRow(templetId)["quality"]) };
			g.FightPower = ghostPower(g);
			ghostsOf(role).Add(g);
		}

		// 50 a quality for each level and CyLevel
		static int ghostPower(StructPetFightFlg g)
		{
			return 50 * g.Quailty * (g.Level + g.CyLevel);
		}

		Hashtable petRow(int templetId)
		{
			return table("CPetTemplate")[templetId.ToString()] as Hashtable;
		}

		Hashtable petCyRow(int templetId, int cyLevel)
		{
			return table("CPetCy")[(templetId * 100 + cyLevel).ToString()] as Hashtable;
		}

		// what the ghost's CyLevel gives back at reborn (and so has cost): a field of its CPetCy row
		int petCyBack(StructPetFightFlg g, string field)
		{
			var row = petCyRow(g.PetTemletId, g.CyLevel);
			return row == null ? 0 : Convert.ToInt32(row[field]);
		}
	}

	public partial class Role
	{
		public List<StructPetFightFlg> ghosts;
		public int lastPetId;
	}
}
