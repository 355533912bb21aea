// Stand-in for the game server's roles: the role and its ghosts with their worn equips (105),
// taking an equip off (215), the skills (106), the arena (3700, 3703, and its fights), the
// hero tower (4508, 4513, 4514, 3702, and its fights) and the guide step (134). A role's fight
// power is 100 a level plus the power of what it wears, a ghost's its own plus what it wears; a tower
// floor asks 100 power a floor, and the tower's info names the highest floor passed as MaxCanFightTowerLayer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int ARENA_TIMES = 5, ARENA_SHOWN = 4, ARENA_WIN_POINT = 10, ARENA_LOSE_POINT = 2;
		const int TOWER_POWER = 100;
		// the role level at which its skills 1 to 4 open
		static readonly int[] SKILL_LEVELS = { 1, 10, 20, 35 };

		// role ids by arena rank, the first ranked 1; a role joins at the end when first seen
		readonly List<int> m_arena = new List<int>();

		void registerRole()
		{
			on<MsgGetRolesInfoData>(105, (s, req) =>
			{
				syncPower(s);
				var r = new MsgGetRolesInfoResult();
				var info = s.role.info;
				var me = new MsgGetPetInfoResult { Result = "TRUE", RoleName = info.NickName, Level = info.Level, FightPower = info.FightPower, CyLevel = info.CyLevel, Hp = 100 * info.Level };
				me.EquipmentInfo.AddRange(wornOf(s.role, 0));
				r.RoleInfos.Add(me);
				foreach (var g in ghostsOf(s.role))
				{
					var worn = wornOf(s.role, g.PetId);
					var pet = new MsgGetPetInfoResult { Result = "TRUE", PetId = g.PetId, RoleName = (string)petRow(g.PetTemletId)["name"], Level = g.Level, FightPower = g.FightPower + worn.Sum(x => x.ItemFightPower), CyLevel = g.CyLevel, Hp = 100 * g.Level };
					pet.EquipmentInfo.AddRange(worn);
					r.RoleInfos.Add(pet);
				}
				return r;
			});
			on<MsgUndressEquipData>(215, (s, req) =>
			{
				var bag = bagOf(s.role);
				var worn = wornOf(s.role, req.EquipType == 1 ? 0 : req.PetId);
				var it = worn.Find(x => x.Position == req.EquipPosition);
				if (it == null)
					return new MsgUndressEquipResult { Result = "FALSE", ResultMsg = "该位置没有装备" };
				if (bag.items.Count(x => itemType(x.ItemTempletId) == 1) >= bag.size)
					return new MsgUndressEquipResult { Result = "FALSE", ResultMsg = "背包已满" };
				worn.Remove(it);
				it.Position = 0;
				bag.items.Add(it);
				pushBag(s, null, null, new List<SturctItemInfo> { it });
				return new MsgUndressEquipResult { Result = "TRUE" };
			});

			on<MsgGetSkillsData>(106, (s, req) => skillsOf(s.role));

			on<MsgGetAthleticInfoData>(3700, (s, req) => athleticInfo(s.role));
			on<MsgGetOtherUserInfoData>(3703, (s, req) =>
			{
				var other = findRole(req.OtherId);
				if (other == null)
					return new MsgGetOtherUserInfoResult { Result = "FALSE", ResultMsg = "该玩家不存在" };
				var r = new MsgGetOtherUserInfoResult { Result = "TRUE", RoleInfo = simpleOf(other) };
				r.EquipmentInfo.AddRange(wornOf(other, 0));
				return r;
			});

			on<MsgGetFightTowerData>(4508, (s, req) =>
			{
				var t = towerOf(s.role);
				int max = table("CFightTower").Count;
				return new MsgGetFightTowerResult { Result = "TRUE", CurrentTowerLayer = Math.Min(t.layer, max), MaxCanFightTowerLayer = t.best, HasGetReward = t.rewarded ? 1 : 0 };
			});
			on<MsgTowerRewardData>(4513, (s, req) =>
			{
				var t = towerOf(s.role);
				var row = table("CFightTower")[(t.layer - 1).ToString()] as Hashtable;
				if (row == null || t.rewarded)
					return new MsgTowerRewardResult { Result = "FALSE", ResultMsg = "没有可领取的奖励" };
				t.rewarded = true;
				var r = new MsgTowerRewardResult { Result = "TRUE", Exp = Convert.ToInt32(row["fastFightExp"]), Coin = Convert.ToInt32(row["fastFightMoney"]) };
				battleGain(s, r.Exp, r.Coin);
				giveStones(s, Convert.ToInt32(row["fastFightItemCount"]));
				return r;
			});
			on<MsgTowerRewardData>(4514, (s, req) =>
			{
				var t = towerOf(s.role);
				var row = table("CFightTower")[t.layer.ToString()] as Hashtable;
				if (row == null)
					return new MsgTowerRewardResult { Result = "FALSE", ResultMsg = "已通关全部楼层" };
				if (!towerWon(s, t))
					return new MsgTowerRewardResult { Result = "FALSE", ResultMsg = "战力不足，无法通过第" + t.layer + "层" };
				var r = new MsgTowerRewardResult { Result = "TRUE", Exp = Convert.ToInt32(row["dropExp"]), Coin = Convert.ToInt32(row["dropMoney"]) };
				floorDrops(s, row);
				return r;
			});
			on<MsgGetTowerRankData>(3702, (s, req) =>
			{
				var r = new MsgGetTowerRankResult { Result = "TRUE" };
				foreach (var role in m_roles.Values.Where(x => x.tower != null && x.tower.best > 0).OrderByDescending(x => x.tower.best).ThenBy(x => x.id))
					r.RankInfo.Add(new StrucRoleFighTowerInfo { Enemy = simpleOf(role), FightTowerMax = role.tower.best, FightTowerRanking = r.RankInfo.Count + 1 });
				return r;
			});

			on<MsgSaveGuidePointData>(134, (s, req) =>
			{
				s.role.info.HelpId = req.HelpId;
				return null;
			});
		}

		/// <summary>
		/// The equips that the role (owner 0) or its ghost (owner = pet id) wears.
		/// </summary>
		List<SturctItemInfo> wornOf(Role role, int owner)
		{
			var bag = bagOf(role);
			List<SturctItemInfo> worn;
			if (!bag.worn.TryGetValue(owner, out worn))
				bag.worn[owner] = worn = new List<SturctItemInfo>();
			return worn;
		}

		int powerOf(Role role)
		{
			return 100 * role.info.Level + wornOf(role, 0).Sum(x => x.ItemFightPower);
		}

		StructRoleSimpleInfo simpleOf(Role role)
		{
			return new StructRoleSimpleInfo { Id = role.id, Level = role.info.Level, RoleName = role.name, FightPower = powerOf(role), Profession = role.profession, Sex = role.sex };
		}

		/// <summary>
		/// The skills open at the role's level, each at level 1.
		/// </summary>
		MsgGetSkillsResult skillsOf(Role role)
		{
			var r = new MsgGetSkillsResult();
			for (int i = 0; i < SKILL_LEVELS.Length && role.info.Level >= SKILL_LEVELS[i]; i++)
				r.Skills.Add(new StructSkillInfo { SkillId = i + 1, SkillLevel = 1 });
			return r;
		}

		int arenaRank(Role role)
		{
			foreach (int id in m_roles.Keys.OrderBy(x => x))
				if (!m_arena.Contains(id))
					m_arena.Add(id);
			return m_arena.IndexOf(role.id) + 1;
		}

		/// <summary>
		/// The role's rank, its tries left and the ARENA_SHOWN roles ranked right above it (below
		/// it for the first).
		/// </summary>
		MsgGetAthleticInfoResult athleticInfo(Role role)
		{
			if (role.arenaTimes < 0)
				role.arenaTimes = ARENA_TIMES;
			int rank = arenaRank(role);
			var r = new MsgGetAthleticInfoResult { AthleticRanking = rank, Surplustimes = role.arenaTimes };
			int from = Math.Max(0, Math.Min(rank - 1 - ARENA_SHOWN, m_arena.Count - 1 - ARENA_SHOWN));
			for (int i = from; i < m_arena.Count && r.Enemys.Count < ARENA_SHOWN; i++)
				if (m_arena[i] != role.id)
					r.Enemys.Add(new StrucRoleAthleticRankingInfo { AthleticRanking = i + 1, Enemy = simpleOf(findRole(m_arena[i])) });
			return r;
		}

		/// <summary>
		/// An arena fight spends a try and gives arena points; a win over a rival ranked above
		/// takes its rank. The new arena state is pushed (3700).
		/// </summary>
		partial void foughtArena(Session s, MsgFightData req, MsgFightResult r)
		{
			var role = s.role;
			athleticInfo(role);
			if (r.Result != "TRUE" || role.arenaTimes <= 0)
				return;
			role.arenaTimes--;
			bool win = r.FResult == MsgFightResult.FightResult.WIN;
			int mine = m_arena.IndexOf(role.id), theirs = m_arena.IndexOf(req.RivalId);
			if (win && theirs >= 0 && theirs < mine)
			{
				m_arena[mine] = req.RivalId;
				m_arena[theirs] = role.id;
			}
			role.info.AthleticPoint += win ? ARENA_WIN_POINT : ARENA_LOSE_POINT;
			syncArenaPoint(s);
			s.push(3700, athleticInfo(role));
		}

		Tower towerOf(Role role)
		{
			if (role.tower == null)
				role.tower = new Tower { layer = 1 };
			return role.tower;
		}

		/// <summary>
		/// The floor t.layer against the role's power: a win moves the role up a floor, with that
		/// floor's reward to take again.
		/// </summary>
		bool towerWon(Session s, Tower t)
		{
			if (syncPower(s) < TOWER_POWER * t.layer)
				return false;
			t.best = Math.Max(t.best, t.layer);
			t.layer++;
			t.rewarded = false;
			return true;
		}

		/// <summary>
		/// A tower fight is judged by power; a won floor gives its drops.
		/// </summary>
		partial void foughtTower(Session s, MsgFightData req, MsgFightResult r)
		{
			var t = towerOf(s.role);
			var row = table("CFightTower")[t.layer.ToString()] as Hashtable;
			bool win = row != null && towerWon(s, t);
			r.FResult = win ? MsgFightResult.FightResult.WIN : MsgFightResult.FightResult.LOSE;
			if (win)
				floorDrops(s, row);
		}

		// a passed floor's drops: exp, coin and the upgrade stones its row shows
		void floorDrops(Session s, Hashtable row)
		{
			battleGain(s, Convert.ToInt32(row["dropExp"]), Convert.ToInt32(row["dropMoney"]));
			giveStones(s, Convert.ToInt32(row["dropItemCount2"]));
		}

		void giveStones(Session s, int count)
		{
			if (count > 0)
				giveItem(s, UPGRADE_STONE, count);
		}
	}

	public class Tower
	{
		// layer: the floor to fight next; best: the highest floor passed
		public int layer, best;
		public bool rewarded;
	}

	public partial class Role
	{
		public int arenaTimes = -1;
		public Tower tower;
	}
}
