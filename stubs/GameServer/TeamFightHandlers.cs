// Stand-in for the game server's team dungeon (dragon city): the tries and stages fought (4509),
// the roles to team up with (4510) and the reset of the tries (4511; the stages keep their counts).
// The tries are VIP teamFight plus system config 73; below that, one comes back each hour from the
// recovery start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int TEAM_RECOVER_SECONDS = 3600, TEAM_RESETS_FREE = 1, TEAM_RESETS_PAID = 1, TEAM_RESET_COST = 50, TEAM_MATES_SHOWN = 6;

		void registerTeamFight()
		{
			on<MsgGetTeamFightData>(4509, (s, req) =>
			{
				var t = teamOf(s.role);
				var r = new MsgGetTeamFightResult { Result = "TRUE", TeamFightResidue = t.residue, TeamResetFreeResidue = t.resetFree, TeamResetResidue = t.reset, TeamFightRecoveryStartTime = t.recoverStart };
				// no stage data until a stage has been fought
				if (t.stages.Count > 0)
					r.TeamFightData = new StructTeamFightData();
				foreach (var stage in t.stages)
					r.TeamFightData.FightDatas.Add(new StructTeamFightData.TeamFightData { TeamFightGuanQia = stage.Key, TeamFightTimes = stage.Value });
				return r;
			});
			on<MsgRefreshTeamMemberData>(4510, (s, req) =>
			{
				var r = new MsgRefreshTeamMemberResult { Result = "TRUE" };
				foreach (var mate in m_roles.Values.Where(x => x.id != s.role.id).OrderBy(x => Guid.NewGuid()).Take(TEAM_MATES_SHOWN))
					r.Teams.Add(simpleOf(mate));
				return r;
			});
			on<MsgResetTeamFightData>(4511, (s, req) =>
			{
				var t = teamOf(s.role);
				var info = s.role.info;
				if (t.resetFree > 0)
					t.resetFree--;
				else if (t.reset > 0 && info.YuanBao >= TEAM_RESET_COST)
				{
					t.reset--;
					info.YuanBao -= TEAM_RESET_COST;
					syncGold(s);
				}
				else
					return new MsgResetTeamFightResult { Result = "FALSE", ResultMsg = t.reset > 0 ? "元宝不足" : "重置次数已用完" };
				t.residue = teamMax(s.role);
				return new MsgResetTeamFightResult { Result = "TRUE", TeamFightResidue = t.residue, TeamResetFreeResidue = t.resetFree, TeamResetResidue = t.reset };
			});
		}

		/// <summary>
		/// Why a team fight cannot start, or null: no tries, the stage full, not one or two known
		/// other roles as teammates.
		/// </summary>
		string teamFightRefused(Session s, MsgFightData req)
		{
			var t = teamOf(s.role);
			var row = table("CTeamFight")[req.TeamFightGuanQia.ToString()] as Hashtable;
			int fought;
			t.stages.TryGetValue(req.TeamFightGuanQia, out fought);
			if (row == null)
				return "关卡不存在";
			if (t.residue <= 0)
				return "当前挑战次数已用完";
			if (fought >= Convert.ToInt32(row["fightMaxTimes"]))
				return "该关卡挑战次数已满";
			if (req.TeamMember.Count < 1 || req.TeamMember.Count > 2 || req.TeamMember.Distinct().Count() != req.TeamMember.Count
				|| req.TeamMember.Any(id => id == s.role.id || findRole(id) == null))
				return "队友不正确";
			return null;
		}

		/// <summary>
		/// The stage's fightLevel, and the team's mean level to reach it.
		/// </summary>
		int teamFightNeed(Session s, MsgFightData req, out int teamLevel)
		{
			teamLevel = (s.role.info.Level + req.TeamMember.Sum(id => findRole(id).info.Level)) / (1 + req.TeamMember.Count);
			return Convert.ToInt32((table("CTeamFight")[req.TeamFightGuanQia.ToString()] as Hashtable)["fightLevel"]);
		}

		/// <summary>
		/// A try is spent (teamOf keeps the recovery start at now while the tries are full), and
		/// the stage counts one more fight.
		/// </summary>
		void teamFought(Session s, MsgFightData req)
		{
			var t = teamOf(s.role);
			t.residue--;
			int fought;
			t.stages.TryGetValue(req.TeamFightGuanQia, out fought);
			t.stages[req.TeamFightGuanQia] = fought + 1;
		}

		/// <summary>
		/// The role's team dungeon state, with the tries recovered since it was last seen.
		/// </summary>
		TeamFight teamOf(Role role)
		{
			int max = teamMax(role);
			if (role.team == null)
				role.team = new TeamFight { residue = max, resetFree = TEAM_RESETS_FREE, reset = TEAM_RESETS_PAID, recoverStart = unixNow() };
			var t = role.team;
			int back = (unixNow() - t.recoverStart) / TEAM_RECOVER_SECONDS;
			if (t.residue >= max)
				t.recoverStart = unixNow();
			else if (back > 0)
			{
				t.residue = Math.Min(max, t.residue + back);
				t.recoverStart += back * TEAM_RECOVER_SECONDS;
			}
			return t;
		}

		int teamMax(Role role)
		{
			var vip = table("Cvip")[role.info.VipLevel.ToString()] as Hashtable;
			return Convert.ToInt32(vip["teamFight"]) + Convert.ToInt32((table("CSystemConfig")["73"] as Hashtable)["canUseTimes"]);
		}
	}

	public class TeamFight
	{
		public int residue, resetFree, reset, recoverStart;
		// stage id -> times fought
		public Dictionary<int, int> stages = new Dictionary<int, int>();
	}

	public partial class Role
	{
		public TeamFight team;
	}
}
