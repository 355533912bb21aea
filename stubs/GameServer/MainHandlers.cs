// Stand-in for the game server's role resources: the pushes of the role's exp, coin, yuanbao,
// power, arena points and pet soul (108-118) that any area sends after changing them, the VIP
// push (139), the recharge record (140), buying coins with yuanbao (505) and the CD keys (1010;
// a key of the CCDKey table works once, for the rewards of its CCDKeyType).
using System;
using System.Collections;
using System.Collections.Generic;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int BUY_COIN_SYSTEM = 3, VIP_EXP_STEP = 100;

		// CD keys used so far
		readonly HashSet<string> m_usedKeys = new HashSet<string>();

		void registerMain()
		{
			on<MsgGetPayRecorderData>(140, (s, req) => new MsgGetPayRecorderResult { Result = "TRUE", ResultInfo = "" });
			on<MsgBuyCoinData>(505, (s, req) =>
			{
				var info = s.role.info;
				var r = new MsgBuyCoinResult { Result = "FALSE", BuyCoinTimes = info.BuyCoinTimes };
				var vip = table("Cvip")[info.VipLevel.ToString()] as Hashtable;
				int cost = expendGold(BUY_COIN_SYSTEM, info.BuyCoinTimes + 1);
				if (info.BuyCoinTimes >= Convert.ToInt32(vip["buyMoney"]))
					r.ResultMsg = "今日购买次数已用完";
				else if (info.YuanBao < cost)
					r.ResultMsg = "元宝不足";
				else
				{
					info.YuanBao -= cost;
					syncGold(s);
					r.BuyGetCoin = (info.Level - 1) * 1500 + 20000;
					info.Coin += r.BuyGetCoin;
					syncCoin(s);
					r.BuyCoinTimes = ++info.BuyCoinTimes;
					r.Result = "TRUE";
				}
				return r;
			});
			on<MsgConvertCDKeyData>(1010, (s, req) =>
			{
				Hashtable key = null;
				foreach (Hashtable row in table("CCDKey").Values)
					if ((string)row["cdKey"] == req.CDKey)
						key = row;
				if (key == null || m_usedKeys.Contains(req.CDKey) || Convert.ToInt32(key["useFlg"]) != 0)
					return new MsgConvertCDKeyResult { Result = "FALSE", ResultMsg = key == null ? "兑换码不存在" : "兑换码已被使用" };
				m_usedKeys.Add(req.CDKey);
				var type = table("CCDKeyType")[key["keyType"].ToString()] as Hashtable;
				var info = s.role.info;
				info.Coin += Convert.ToInt32(type["coin"]);
				syncCoin(s);
				info.YuanBao += Convert.ToInt32(type["gold"]);
				syncGold(s);
				for (int i = 1; i <= 5; i++)
					if (Convert.ToInt32(type["item" + i]) > 0)
						giveItem(s, Convert.ToInt32(type["item" + i]), Convert.ToInt32(type["item" + i + "count"]));
				addVipExp(s, Convert.ToInt32(type["vipExp"]));
				return new MsgConvertCDKeyResult { Result = "TRUE" };
			});
		}

		/// <summary>
		/// The yuanbao a system asks for its given time: the system's CSystemExpend row with the highest
		/// times not past it.
		/// </summary>
		int expendGold(int system, int times)
		{
			int found = -1, gold = 0;
			foreach (Hashtable row in table("CSystemExpend").Values)
			{
				int t = Convert.ToInt32(row["times"]);
				if (Convert.ToInt32(row["systemId"]) == system && t <= times && t > found)
				{
					found = t;
					gold = Convert.ToInt32(row["gold"]);
				}
			}
			return gold;
		}

		/// <summary>
		/// VIP exp; VIP_EXP_STEP times the next level makes that level, while Cvip has it (139).
		/// </summary>
		void addVipExp(Session s, int exp)
		{
			var info = s.role.info;
			info.VipExp += exp;
			info.VipMaxExp = VIP_EXP_STEP * (info.VipLevel + 1);
			while (info.VipExp >= info.VipMaxExp && table("Cvip").ContainsKey((info.VipLevel + 1).ToString()))
			{
				info.VipExp -= info.VipMaxExp;
				info.VipMaxExp = VIP_EXP_STEP * (++info.VipLevel + 1);
			}
			s.push(139, new MsgSyncVipExpResult { Result = "TRUE", BuyCoinTimes = info.BuyCoinTimes, FastFightTimes = info.FastFightTimes, Level = info.VipLevel, Exp = info.VipExp, MaxExp = info.VipMaxExp });
		}

		// The pushes of the role's resources, sent after an area changed them in role.info.
		public void syncExp(Session s)
		{
			s.push(108, new MsgSyncRoleExpResult { Exp = s.role.info.Exp, MaxExp = s.role.info.MaxExp });
		}

		public void syncCoin(Session s)
		{
			s.push(109, new MsgSyncRoleCoinResult { Coin = s.role.info.Coin });
		}

		public void syncGold(Session s)
		{
			s.push(110, new MsgSyncRoleGoldResult { Result = "TRUE", Gold = s.role.info.YuanBao });
		}

		/// <summary>
		/// Works the role's power out again (level and worn equips) and pushes it when it changed.
		/// </summary>
		public int syncPower(Session s)
		{
			int power = powerOf(s.role);
			if (power != s.role.info.FightPower)
			{
				s.role.info.FightPower = power;
				s.push(111, new MsgSyncRoleFightPowerResult { Result = "TRUE", FightPower = power });
			}
			return power;
		}

		public void syncArenaPoint(Session s)
		{
			s.push(115, new MsgSyncAthleticPointResult { Result = "TRUE", AthleticPoint = s.role.info.AthleticPoint });
		}

		public void syncPetSoul(Session s)
		{
			s.push(118, new MsgSyncPetSoulResult { Result = "TRUE", PetSoul = s.role.info.PetSoul });
		}
	}
}
