// Stand-in for the game server's mines: the role's mines and miners (7100), setting a free miner to a
// mine (7102), harvesting it once its time has run on this server's clock (7103), ending that time for
// yuanbao (7104, a few times a day) and bombing a mine with a bomb from the bag (7105).
using System;
using System.Collections;
using System.Collections.Generic;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int MINERS_START = 2, MINE_BASE_ID = 10000000;

		void registerMine()
		{
			on<MsgGetMineInfoData>(7100, (s, req) => new MsgGetMineInfoResult { MiningInfo = miningOf(s.role) });
			on<MsgStartMineData>(7102, (s, req) =>
			{
				var info = miningOf(s.role);
				var mine = info.MineInfo.Find(x => x.MineId == req.MineId);
				string refused = mine == null ? "矿坑未开启"
					: mine.MineTime > 0 ? "矿坑正在开采"
					: info.MinersUse >= info.Miners ? "没有空闲的矿工"
					: req.MineTimeType < 1 || req.MineTimeType > 3 ? "没有这个开采时间" : null;
				if (refused != null)
					return new MsgStartMineResult { Result = "FALSE", ResultMsg = refused, MiningInfo = info };
				mine.MineTime = unixNow();
				mine.MineTimeType = req.MineTimeType;
				mine.MinerCounts = 1;
				info.MinersUse++;
				return new MsgStartMineResult { Result = "TRUE", MiningInfo = info };
			});
			on<MsgHarvestMineData>(7103, (s, req) =>
			{
				var info = miningOf(s.role);
				var mine = info.MineInfo.Find(x => x.MineId == req.MineId);
				string refused = mine == null || mine.MineTime == 0 ? "矿坑没有在开采" : mine.MineHarvest == 0 ? "开采时间未到" : null;
				if (refused != null)
					return new MsgHarvestMineResult { Result = "FALSE", ResultMsg = refused, MiningInfo = info };
				var row = mineRow(mine.MineId);
				int drop = Convert.ToInt32(row["dropItemTempId"]);
				int counts = mineMinutes(mine) / Convert.ToInt32(row["intervalTime"]);
				giveItem(s, drop, counts);
				mine.MineTime = mine.MineTimeType = mine.MinerCounts = mine.MineHarvest = 0;
				info.MinersUse--;
				var r = new MsgHarvestMineResult { Result = "TRUE", MiningInfo = info };
				r.GetMine.Add(new StructGetMine { MineItemTempleteId = drop, MineItemNums = counts });
				return r;
			});
			on<MsgClearTimeMineData>(7104, (s, req) =>
			{
				var info = miningOf(s.role);
				var mine = info.MineInfo.Find(x => x.MineId == req.MineId);
				int left = mine == null ? 0 : mineMinutes(mine) * 60 - (unixNow() - mine.MineTime);
				int cost = 0;
				if (mine != null)
				{
					var row = mineRow(mine.MineId);
					cost = (int)Math.Ceiling(Math.Max(left / 60f, 1f) / Convert.ToInt32(row["buyTimeBase"]) * Convert.ToInt32(row["buyTimeBaseGold"]));
				}
				string refused = mine == null || mine.MineTime == 0 ? "矿坑没有在开采"
					: mine.MineHarvest == 1 ? "开采已经完成"
					: info.MinersClearCDTimes <= 0 ? "今日加速次数已经用完"
					: s.role.info.YuanBao < cost ? "元宝不足" : null;
				if (refused != null)
					return new MsgClearTimeMineResult { Result = "FALSE", ResultMsg = refused, MiningInfo = info };
				s.role.info.YuanBao -= cost;
				syncGold(s);
				info.MinersClearCDTimes--;
				mine.MineTime -= left;
				mine.MineHarvest = 1;
				return new MsgClearTimeMineResult { Result = "TRUE", MiningInfo = info };
			});
			on<MsgBombMineData>(7105, (s, req) =>
			{
				var info = miningOf(s.role);
				var row = table("CMiningBomb")[req.BombId.ToString()] as Hashtable;
				var mine = row == null ? null : info.MineInfo.Find(x => x.MineId == MINE_BASE_ID + req.BombId % 100);
				var bomb = row == null ? null : bagOf(s.role).items.Find(x => x.ItemTempletId == Convert.ToInt32(row["itemTempletId"]));
				string refused = mine == null ? "矿坑未开启" : bomb == null ? "炸弹数量不够！" : null;
				if (refused != null)
					return new MsgBombMineResult { Result = "FALSE", ResultMsg = refused };
				int drop = Convert.ToInt32(mineRow(mine.MineId)["dropItemTempId"]), counts = Convert.ToInt32(row["dropCount"]);
				takeItem(s, bomb.ItemId, 1);
				giveItem(s, drop, counts);
				var r = new MsgBombMineResult { Result = "TRUE" };
				r.LootInfo.Add(new StructLootInfo { ItemId = drop, ItemCount = counts, ItemQuality = Convert.ToInt32(((Hashtable)table("CEquipment")[drop.ToString()])["baseQuality"]) });
				return r;
			});
		}

		/// <summary>
		/// The role's mining, made on first ask with MINERS_START miners and the mines its mining level
		/// opens, none started. A started mine is ready (MineHarvest 1) once its time has run.
		/// </summary>
		StructChaMiningInfo miningOf(Role role)
		{
			if (role.mining == null)
			{
				role.mining = new StructChaMiningInfo { Miners = MINERS_START };
				var ids = new List<int>();
				foreach (DictionaryEntry row in table("CMiningTemplete"))
					if (Convert.ToInt32(((Hashtable)row.Value)["level"]) <= role.mining.MineLevel)
						ids.Add(int.Parse((string)row.Key));
				ids.Sort();
				foreach (int id in ids)
					role.mining.MineInfo.Add(new StructMining { MineId = id });
			}
			foreach (var mine in role.mining.MineInfo)
				mine.MineHarvest = mine.MineTime > 0 && unixNow() - mine.MineTime >= mineMinutes(mine) * 60 ? 1 : 0;
			return role.mining;
		}

		/// <summary>
		/// The minutes of the mine's time type: 1 intervalTime, 2 intervalTime2, else intervalTime3.
		/// </summary>
		int mineMinutes(StructMining mine)
		{
			var row = mineRow(mine.MineId);
			return Convert.ToInt32(row[mine.MineTimeType == 1 ? "intervalTime" : mine.MineTimeType == 2 ? "intervalTime2" : "intervalTime3"]);
		}

		Hashtable mineRow(int id)
		{
			return (Hashtable)table("CMiningTemplete")[id.ToString()];
		}
	}

	public partial class Role
	{
		public StructChaMiningInfo mining;
	}
}
