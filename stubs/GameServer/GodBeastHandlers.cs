// Stand-in for the game server's god beasts: the role's four beasts (2200) fed with food from the bag
// (2201), and the secret realm (2202 state, 2203 refresh, 2204 reward, 2205 summon) whose boss is
// fought in a battle of FightType 5 (foughtBeastFam).
using System;
using System.Collections;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int BEAST_FOOD_BASE = 500048, BEAST_COMMON_FOOD = 500053, BEAST_OWN_FOOD_EXP = 50, BEAST_COMMON_FOOD_EXP = 20;
		const int BEAST_MAX_LEVEL = 9, BEAST_EAT_TIMES = 5, BEAST_FAM_TIMES = 3;
		const int BEAST_REFRESH_CD = 600, BEAST_FIGHT_CD = 900, BEAST_REFRESH_SYSTEM = 91;

		void registerGodBeast()
		{
			on<MsgGetGodBeastData>(2200, (s, req) => new MsgGetGodBeastResult { Result = "TRUE", RoleGodBeast = godBeastsOf(s.role) });
			on<MsgGetGodBeastEatData>(2201, (s, req) =>
			{
				var beast = beastOf(godBeastsOf(s.role), req.GodBeastType);
				var it = bagOf(s.role).items.Find(x => x.ItemId == req.ItemId);
				bool common = it != null && it.ItemTempletId == BEAST_COMMON_FOOD;
				string refused = beast == null ? "神兽不存在"
					: it == null || (!common && it.ItemTempletId != BEAST_FOOD_BASE + req.GodBeastType) ? "该道具不能吞噬"
					: common && beast.EatItemETimes <= 0 ? "次数已经用完"
					: beast.Level >= BEAST_MAX_LEVEL ? "已达到最高等级" : null;
				if (refused != null)
					return new MsgGetGodBeastEatResult { Result = "FALSE", ResultMsg = refused };
				int count = req.EatType == 1 ? it.ItemStack : 1;
				if (common)
				{
					count = Math.Min(count, beast.EatItemETimes);
					beast.EatItemETimes -= count;
				}
				takeItem(s, it.ItemId, count);
				beast.Exp += count * (common ? BEAST_COMMON_FOOD_EXP : BEAST_OWN_FOOD_EXP);
				while (beast.Exp >= beast.LevelExp && beast.Level < BEAST_MAX_LEVEL)
				{
					beast.Exp -= beast.LevelExp;
					setBeastLevel(beast, beast.Level + 1);
				}
				return new MsgGetGodBeastEatResult { Result = "TRUE", GodBeast = beast };
			});

			on<MsgGetBeastFamData>(2202, (s, req) => beastFamResult(beastFamOf(s.role), null));
			on<MsgGetBeastFamData>(2205, (s, req) =>
			{
				var fam = beastFamOf(s.role);
				string refused = hasBeastBoss(fam) ? "已经召唤了Boss" : fam.BeastFamTimes <= 0 ? "次数不足" : null;
				if (refused == null)
				{
					fam.BeastFamTimes--;
					fam.BeastSummonId = nextBossGroup(0);
					setBeastBoss(fam, fam.BeastSummonId);
				}
				return beastFamResult(fam, refused);
			});
			on<MsgGetBeastFamData>(2203, (s, req) =>
			{
				var fam = beastFamOf(s.role);
				bool free = unixNow() - fam.BeastFreeRefreshTime >= BEAST_REFRESH_CD;
				int cost = free ? 0 : expendGold(BEAST_REFRESH_SYSTEM, fam.BeastRefreshTimes + 1);
				string refused = !hasBeastBoss(fam) || fam.BeastBossStats != 1 ? "没有可刷新的Boss"
					: s.role.info.YuanBao < cost ? "没有足够的元宝" : null;
				if (refused == null)
				{
					if (free)
						fam.BeastFreeRefreshTime = unixNow();
					else
					{
						fam.BeastRefreshTimes++;
						s.role.info.YuanBao -= cost;
						syncGold(s);
					}
					fam.BeastRefreshId = nextBossGroup(fam.BeastRefreshId > 0 ? fam.BeastRefreshId : fam.BeastSummonId);
					setBeastBoss(fam, fam.BeastRefreshId);
				}
				return beastFamResult(fam, refused);
			});
			on<MsgGetBeastFamData>(2204, (s, req) =>
			{
				var fam = beastFamOf(s.role);
				if (fam.BeastBossStats != 3)
					return beastFamResult(fam, "没有可领取的奖励");
				var group = table("CFamBossGroup")[(fam.BeastRefreshId > 0 ? fam.BeastRefreshId : fam.BeastSummonId).ToString()] as Hashtable;
				giveItem(s, Convert.ToInt32(group["rewardItem1"]), Convert.ToInt32(group["rewardItem1Count"]));
				battleGain(s, Convert.ToInt32(group["rewardExp"]), Convert.ToInt32(group["rewardCoin"]));
				fam.BeastSummonId = fam.BeastRefreshId = fam.BeastBossRemindHp = 0;
				fam.BeastBossStats = 1;
				return beastFamResult(fam, null);
			});
		}

		/// <summary>
		/// A fight with the realm's boss takes the role's power from its hp; the boss at 0 hp is won
		/// (status 3, its reward to take), else the fight goes on (status 2) after BEAST_FIGHT_CD.
		/// </summary>
		partial void foughtBeastFam(Session s, MsgFightData req, MsgFightResult r)
		{
			var fam = beastFamOf(s.role);
			string refused = !hasBeastBoss(fam) || fam.BeastBossStats > 2 ? "没有可挑战的Boss"
				: unixNow() - fam.BeastBossFightTime < BEAST_FIGHT_CD ? "暂时还不能挑战" : null;
			if (refused != null)
			{
				r.Result = "FALSE";
				r.ResultInfo = refused;
				return;
			}
			fam.BeastBossFightTime = unixNow();
			fam.BeastBossRemindHp = Math.Max(0, fam.BeastBossRemindHp - powerOf(s.role));
			fam.BeastBossStats = fam.BeastBossRemindHp == 0 ? 3 : 2;
			r.FResult = fam.BeastBossStats == 3 ? MsgFightResult.FightResult.WIN : MsgFightResult.FightResult.LOSE;
		}

		MsgGetBeastFamResult beastFamResult(StructBeastFam fam, string refused)
		{
			return new MsgGetBeastFamResult { Result = refused == null ? "TRUE" : "FALSE", ResultMsg = refused ?? "", BeastFam = fam };
		}

		/// <summary>
		/// The role's beasts, made on first use: each at level 1 (types 1 to 4).
		/// </summary>
		StructRoleGodBeast godBeastsOf(Role role)
		{
			if (role.godBeasts == null)
			{
				var b = new StructGodBeast[4];
				for (int t = 1; t <= 4; t++)
				{
					b[t - 1] = new StructGodBeast { GodBeastType = t, EatItemETimes = BEAST_EAT_TIMES };
					setBeastLevel(b[t - 1], 1);
				}
				role.godBeasts = new StructRoleGodBeast { AzureDragon = b[0], WhiteTiger = b[1], VermilionBird = b[2], BlackTortoise = b[3] };
			}
			return role.godBeasts;
		}

		static StructGodBeast beastOf(StructRoleGodBeast all, int type)
		{
			return type == 1 ? all.AzureDragon : type == 2 ? all.WhiteTiger : type == 3 ? all.VermilionBird : type == 4 ? all.BlackTortoise : null;
		}

		/// <summary>
		/// The level, the exp it needs (100 a level) and its attribute from the CGodBeast row type * 1000
		/// + level.
		/// </summary>
		void setBeastLevel(StructGodBeast beast, int level)
		{
			var row = table("CGodBeast")[(beast.GodBeastType * 1000 + level).ToString()] as Hashtable;
			beast.Level = level;
			beast.LevelExp = 100 * level;
			beast.Attribute = new StructGodBeastAttribute { Type = Convert.ToInt32(row["attributeType"]), HaveTwoValue = Convert.ToInt32(row["haveTwoValue"]), MinValue = Convert.ToInt32(row["attributeMinValue"]), MaxValue = Convert.ToInt32(row["attributeMaxValue"]) };
		}

		StructBeastFam beastFamOf(Role role)
		{
			if (role.beastFam == null)
				role.beastFam = new StructBeastFam { BeastFamTimes = BEAST_FAM_TIMES };
			return role.beastFam;
		}

		static bool hasBeastBoss(StructBeastFam fam)
		{
			return fam.BeastSummonId > 0 || fam.BeastRefreshId > 0;
		}

		// a new boss of the CFamBossGroup row at full CMonster hp, not yet fought
		void setBeastBoss(StructBeastFam fam, int group)
		{
			var row = table("CFamBossGroup")[group.ToString()] as Hashtable;
			fam.BeastBossRemindHp = Convert.ToInt32((table("CMonster")[row["bossid"].ToString()] as Hashtable)["hp"]);
			fam.BeastBossStats = 1;
		}

		// the CFamBossGroup id after the given one, from the first again after the last
		int nextBossGroup(int group)
		{
			int first = int.MaxValue, next = int.MaxValue;
			foreach (DictionaryEntry row in table("CFamBossGroup"))
			{
				int id = int.Parse(row.Key.ToString());
				first = Math.Min(first, id);
				if (id > group)
					next = Math.Min(next, id);
			}
			return next == int.MaxValue ? first : next;
		}
	}

	public partial class Role
	{
		public StructRoleGodBeast godBeasts;
		public StructBeastFam beastFam;
	}
}
