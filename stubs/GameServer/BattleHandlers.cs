// Stand-in for the game server's battles: the stages (4500, 4503), the fights (4501, with the
// summary push 4504), the offline and fast-fight report (4502), the auto-fight settings (4505,
// 4506), boss tickets and sweeps (4507, 4515), the world boss (604-610) and the battle events
// (901-903). A fight is won when the role's level reaches the level its target needs; a won
// stage moves the role on to the next stage, and a new highest stage is pushed (4500).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int NORMAL_MAP_END = 5100001, BOSS_TICKET = 500003, WORLD_BOSS_HP = 100000, WORLD_BOSS_RESPAWN = 60;
		const int EVENT_EVERY_WINS = 3, EVENT_BUFF_ID = 1, EVENT_BUFF_ROUNDS = 3, OFFLINE_MAX_MINUTES = 480, FAST_FIGHT_MINUTES = 120;

		int worldBossHp = WORLD_BOSS_HP;
		DateTime worldBossDeadAt;
		// roles inside the world boss, with their cheers
		readonly Dictionary<int, int> worldBossCheers = new Dictionary<int, int>();

		// the arena, the hero tower and the secret realm judge and record their own fights here
		partial void foughtArena(Session s, MsgFightData req, MsgFightResult r);
		partial void foughtTower(Session s, MsgFightData req, MsgFightResult r);
		partial void foughtBeastFam(Session s, MsgFightData req, MsgFightResult r);

		void registerBattle()
		{
			on<MsgGuanQiaData>(4500, (s, req) =>
			{
				var info = s.role.info;
				respawnWorldBoss();
				s.push(605, worldBossStatus());
				return new MsgGuanQiaResult { GuanQiaId = info.GameLevel, GuanQiaMaxId = info.GameMaxLevel };
			});
			on<MsgSetFightSceneData>(4503, (s, req) =>
			{
				var info = s.role.info;
				if (req.GuanQiaId < NORMAL_MAP_END && mapRow(req.GuanQiaId) != null && req.GuanQiaId <= info.GameMaxLevel)
					info.GameLevel = req.GuanQiaId;
				return null;
			});
			on<MsgFightData>(4501, (s, req) => fight(s, req));
			on<MsgFastFightData>(4502, (s, req) =>
			{
				int minutes = req.FightType == 0 ? Math.Min(OFFLINE_MAX_MINUTES, (int)(DateTime.Now - s.role.battleAt).TotalMinutes) : FAST_FIGHT_MINUTES;
				s.role.battleAt = DateTime.Now;
				int lv = s.role.info.Level;
				var r = new MsgFastFightResult { Minutes = minutes, Exp = minutes * lv, Coin = minutes * 2 * lv };
				battleGain(s, r.Exp, r.Coin);
				return r;
			});
			on<MsgSetAutoFightInfoData>(4505, (s, req) => new MsgSetAutoFightInfoResult { Result = "TRUE" });
			on<MsgGetAutoFightIngoData>(4506, (s, req) => new MsgGetAutoFightIngoResult { Result = "TRUE" });
			on<MsgAddFightBossTimesData>(4507, (s, req) =>
			{
				var ticket = bagOf(s.role).items.Find(x => x.ItemTempletId == BOSS_TICKET);
				if (ticket == null || !takeItem(s, ticket.ItemId, 1))
					return new MsgAddFightBossTimesResult { Result = "FALSE", ResultMsg = "BOSS挑战券的数量不足" };
				s.role.info.FightBossTimes++;
				return new MsgAddFightBossTimesResult { Result = "TRUE" };
			});
			on<MsgFastFightBossData>(4515, (s, req) =>
			{
				var info = s.role.info;
				var r = new MsgFastFightBossResult { Result = "FALSE" };
				if (req.BossGuanQia >= NORMAL_MAP_END || mapRow(req.BossGuanQia) == null || req.BossGuanQia >= info.GameMaxLevel)
					r.ResultMsg = "该BOSS尚未击败，无法扫荡";
				else if (info.FightBossTimes <= 0)
					r.ResultMsg = "今日挑战BOSS次数已用完";
				else
				{
					info.FightBossTimes--;
					int need = needLevel(req.BossGuanQia);
					r.Result = "TRUE";
					r.Exp = 30 * need;
					r.Coin = 60 * need;
					battleGain(s, r.Exp, r.Coin);
				}
				r.FightBossTimes = info.FightBossTimes;
				return r;
			});

			on<MsgEnterInWordBossData>(604, (s, req) =>
			{
				respawnWorldBoss();
				if (worldBossHp <= 0)
					return new MsgSyncWorldBossStatusResult { Result = "FALSE", ResultMsg = "世界BOSS尚未开启" };
				if (!worldBossCheers.ContainsKey(s.role.id))
					worldBossCheers[s.role.id] = 0;
				return worldBossStatus();
			});
			on<MsgEnterOutWordBossData>(606, (s, req) =>
			{
				if (!worldBossCheers.Remove(s.role.id))
					return new MsgEnterOutWordBossResult { Result = "FALSE", ResultMsg = "不在世界BOSS战中" };
				return new MsgEnterOutWordBossResult { Result = "TRUE" };
			});
			on<MsgWorldBossCheerData>(607, (s, req) =>
			{
				if (!worldBossCheers.ContainsKey(s.role.id))
					return new MsgWorldBossCheerResult { Result = "FALSE", ResultMsg = "不在世界BOSS战中" };
				return new MsgWorldBossCheerResult { Result = "TRUE", CheerCounts = ++worldBossCheers[s.role.id] };
			});
			on<MsgWorldBossReviveData>(608, (s, req) =>
			{
				if (!worldBossCheers.ContainsKey(s.role.id) || !s.role.worldBossDead)
					return new MsgWorldBossReviveResult { Result = "FALSE", ResultMsg = "无需复活" };
				s.role.worldBossDead = false;
				return new MsgWorldBossReviveResult { Result = "TRUE" };
			});
			on<MsgGetWorldBossTopTenData>(609, (s, req) => new MsgGetWorldBossTopTenResult { Result = "TRUE" });
			on<MsgGetWorldBossInfoData>(610, (s, req) =>
			{
				int cheers;
				if (!worldBossCheers.TryGetValue(s.role.id, out cheers))
					return new MsgGetWorldBossInfoResult { Result = "FALSE", ResultMsg = "不在世界BOSS战中" };
				return new MsgGetWorldBossInfoResult { Result = "TRUE", CheerCounts = cheers };
			});

			on<MsgEventsData>(901, (s, req) =>
			{
				if (!s.role.eventChest)
					return new MsgEventsResult { Result = "FALSE" };
				s.role.eventChest = false;
				var r = new MsgEventsResult { Result = "TRUE", EventType = 1, EventChests = new StructEventChests() };
				r.EventChests.LootInfo.Add(new StructLootInfo { ItemId = BOSS_TICKET, ItemCount = 1, ItemQuality = 3 });
				giveItem(s, BOSS_TICKET, 1);
				return r;
			});
		}

		/// <summary>
		/// One fight of the role against the target of its type. The level the target needs: a
		/// stage's needLevel (a stage's boss one more), the rival's level, the team's stage level
		/// against the team's mean level; the world boss (a hit of 100 a level, a tenth more a cheer)
		/// is won by the hit that ends it.
		/// </summary>
		MsgFightResult fight(Session s, MsgFightData req)
		{
			var info = s.role.info;
			int lv = info.Level, need;
			switch (req.FightType)
			{
				case 0:
					need = needLevel(info.GameLevel);
					break;
				case 1:
					if (req.BossGuanQia >= NORMAL_MAP_END || mapRow(req.BossGuanQia) == null || req.BossGuanQia > info.GameMaxLevel)
						return fightFailed("关卡尚未开启");
					if (info.FightBossTimes <= 0)
						return fightFailed("今日挑战BOSS次数已用完");
					info.FightBossTimes--;
					need = needLevel(req.BossGuanQia) + 1;
					break;
				case 2:
					var rival = findRole(req.RivalId);
					if (rival == null)
						return fightFailed("对手不存在");
					need = rival.info.Level;
					break;
				case 3:
					if (!worldBossCheers.ContainsKey(s.role.id) || worldBossHp <= 0)
						return fightFailed("世界BOSS战已经结束");
					worldBossHp -= 100 * lv * (10 + worldBossCheers[s.role.id]) / 10;
					need = worldBossHp <= 0 ? 0 : int.MaxValue;
					break;
				case 4:
				case 5:
					need = lv;
					break;
				case 7:
					string refused = teamFightRefused(s, req);
					if (refused != null)
						return fightFailed(refused);
					need = teamFightNeed(s, req, out lv);
					break;
				default:
					return fightFailed("未知的战斗类型");
			}

			bool win = lv >= need;
			var r = new MsgFightResult { Result = "TRUE", FResult = win ? MsgFightResult.FightResult.WIN : MsgFightResult.FightResult.LOSE };
			// a closer fight lasts more rounds: 3 when even, 1 to 8
			int rounds = Math.Max(1, Math.Min(8, 3 + (need == int.MaxValue ? 5 : need - lv)));
			for (int i = 1; i <= rounds; i++)
				r.Rounds.Add(new StructRoundInfo { RoundNumber = i });

			if (req.FightType == 3)
			{
				s.role.worldBossDead = !win;
				if (win)
					worldBossDied();
			}
			else if (win && (req.FightType == 0 || req.FightType == 1))
			{
				int n = needLevel(req.FightType == 0 ? info.GameLevel : req.BossGuanQia);
				battleGain(s, (req.FightType + 1) * 10 * n, (req.FightType + 1) * 20 * n);
				if (req.FightType == 0)
				{
					var next = normalMaps().FirstOrDefault(id => id > info.GameLevel);
					if (next != 0)
						info.GameLevel = next;
					if (info.GameLevel > info.GameMaxLevel)
					{
						info.GameMaxLevel = info.GameLevel;
						s.push(4500, new MsgGuanQiaResult { GuanQiaId = info.GameLevel, GuanQiaMaxId = info.GameMaxLevel });
					}
				}
			}
			if (req.FightType == 2) foughtArena(s, req, r);
			if (req.FightType == 4) foughtTower(s, req, r);
			if (req.FightType == 5) foughtBeastFam(s, req, r);
			if (req.FightType == 7) teamFought(s, req);
			// a fight those refused counts for nothing; their judgement decides the win
			if (r.Result != "TRUE")
				return r;

			r.GuanQia = info.GameLevel;
			r.FightBossTimes = info.FightBossTimes;
			s.role.battleAt = DateTime.Now;
			battleEvents(s, r.FResult == MsgFightResult.FightResult.WIN);
			s.push(4504, new MsgSyncFightInfoResult());
			return r;
		}

		MsgFightResult fightFailed(string why)
		{
			return new MsgFightResult { Result = "FALSE", ResultInfo = why };
		}

		/// <summary>
		/// Every third win opens a battle event: a chest to take (902, then 901) and a buff for
		/// the next fights (903), pushed again with the rounds left after each fight.
		/// </summary>
		void battleEvents(Session s, bool win)
		{
			var role = s.role;
			if (role.eventBuffRounds > 0)
				s.push(903, new MsgEventsBuffResult { EventBuff = new StructEventBuff { BuffId = EVENT_BUFF_ID, BuffRound = --role.eventBuffRounds } });
			if (win && ++role.battleWins % EVENT_EVERY_WINS == 0)
			{
				role.eventChest = true;
				role.eventBuffRounds = EVENT_BUFF_ROUNDS;
				s.push(902, new MsgEventsInfoResult());
				s.push(903, new MsgEventsBuffResult { EventBuff = new StructEventBuff { BuffId = EVENT_BUFF_ID, BuffRound = role.eventBuffRounds } });
			}
		}

		/// <summary>
		/// Exp and coin to the role, with the level-ups the exp gives and the power they bring, each pushed
		/// (108, 109, 112, 111).
		/// </summary>
		void battleGain(Session s, int exp, int coin)
		{
			var info = s.role.info;
			info.Exp += exp;
			while (info.Exp >= info.MaxExp)
			{
				info.Exp -= info.MaxExp;
				info.MaxExp = maxExp(++info.Level);
				s.push(112, new MsgSyncRoleLevelResult { Result = "TRUE", Level = info.Level });
			}
			syncPower(s);
			syncExp(s);
			info.Coin += coin;
			syncCoin(s);
		}

		List<int> normalMaps()
		{
			var ids = table("CMap").Keys.Cast<string>().Select(int.Parse).Where(id => id < NORMAL_MAP_END).ToList();
			ids.Sort();
			return ids;
		}

		Hashtable mapRow(int id)
		{
			return table("CMap")[id.ToString()] as Hashtable;
		}

		int needLevel(int mapId)
		{
			return Convert.ToInt32(mapRow(mapId)["needLevel"]);
		}

		MsgSyncWorldBossStatusResult worldBossStatus()
		{
			return new MsgSyncWorldBossStatusResult { Result = "TRUE", IsAlive = worldBossHp > 0 ? 1 : 0 };
		}

		/// <summary>
		/// The boss is ended: everyone is told (605) and everyone inside is let out.
		/// </summary>
		void worldBossDied()
		{
			worldBossDeadAt = DateTime.Now;
			worldBossCheers.Clear();
			foreach (var other in sessions)
				other.push(605, worldBossStatus());
		}

		/// <summary>
		/// An ended boss comes back WORLD_BOSS_RESPAWN seconds later, and everyone is told.
		/// </summary>
		void respawnWorldBoss()
		{
			if (worldBossHp > 0 || (DateTime.Now - worldBossDeadAt).TotalSeconds < WORLD_BOSS_RESPAWN)
				return;
			worldBossHp = WORLD_BOSS_HP;
			foreach (var other in sessions)
				other.push(605, worldBossStatus());
		}
	}

	public partial class Role
	{
		public DateTime battleAt = DateTime.Now;
		public int battleWins, eventBuffRounds;
		public bool eventChest, worldBossDead;
	}
}
