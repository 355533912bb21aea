// Stand-in for the game server's guilds: a few guilds of members kept in memory besides the ones
// players make; the own guild (5100), create (5101), members (5102), the list by page (5103) and by
// id (5110), applying (5104) and the officers' answer (5117, pushes 5115 to the officers and 5116 to
// the applicant), leaving (5105), notice (5106), jobs (5107), putting out (5108, 5116), sign-in
// (5109), feasts (5111-5113, the new one pushed by 5118), the ranking (5114), the contribution
// (116) and the guild's weekly tasks (130, type 2: join a feast, open one, help in the guild fight).
// The guild fight (5119-5121) is one fight between the role's guild and the closest other guild in
// power, started (FightStart 1) by the first member who enters it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using game.service.data;

namespace GameServer
{
	public class Guild
	{
		public int id, level = 1, exp;
		public string name, notice = "", intro = "";
		public List<Role> members = new List<Role>();
		public List<StructGuildRequestInfo> requests = new List<StructGuildRequestInfo>();
		public List<StructGuildDinnerInfo> dinners = new List<StructGuildDinnerInfo>();
		public GuildFight fight;
	}

	// One screen of the bracket: FightGuild[0] and [1] fight rounds of preparation (1) and
	// fighting (2) after entering (0), until one has no HP left or the rounds run out (3).
	public class GuildFight
	{
		public Guild[] guilds;
		public StructGuildFightData.StructGuildFightScreen screen = new StructGuildFightData.StructGuildFightScreen();
		public bool running;
	}

	public partial class Role
	{
		public Guild guild;
		public int guildJob, guildContribute, guildSignDay, guildDinnerDay, guildStrongTime, guildWeakTime;
		public List<StructUserRequestGuild> guildApplied = new List<StructUserRequestGuild>();
		public int guildTaskWeek;
		public int[] guildTasks = new int[3];
	}

	public partial class Server
	{
		const int JOB_MEMBER = 0, JOB_VICE = 1, JOB_LEADER = 2;
		const int GUILD_MEMBERS = 10, GUILD_MEMBERS_PER_LEVEL = 5, GUILD_EXP_PER_LEVEL = 1000;
		const int SIGN_CONTRIBUTE = 10, SIGN_GUILD_EXP = 10, DINNER_ROLES_PER_TYPE = 10;
		const int TASK_JOIN_DINNER = 0, TASK_OPEN_DINNER = 1, TASK_FIGHT = 2, TASK_CONTRIBUTE = 20;
		const int FIGHT_ENTER_TIME = 2, FIGHT_PREPARE_TIME = 5, FIGHT_TIME = 2, FIGHT_ROUNDS = 30;
		const int FIGHT_BASE_ATK = 4000, FIGHT_OPER_CD = 900, FIGHT_VIP_COST = 20;
		static readonly string[] NPC_GUILDS = { "龙腾", "凤鸣", "青云", "紫霄", "天策", "玄武" };

		readonly List<Guild> m_guilds = new List<Guild>();
		Timer m_fightTimer;

		void registerGuild()
		{
			for (int i = 0; i < NPC_GUILDS.Length; i++)
			{
				Guild g = new Guild { id = 1001 + i, name = NPC_GUILDS[i], level = 1 + i % 3, notice = "欢迎加入" + NPC_GUILDS[i], intro = NPC_GUILDS[i] + "血盟，齐心协力" };
				for (int j = 0; j < 3 + i; j++)
				{
					Role npc = new Role { id = 900000 + g.id * 100 + j, name = NPC_GUILDS[i] + (j == 0 ? "盟主" : "盟众" + j), level = 10 + i + j, profession = 1 + j % 3, sex = j % 2 };
					npc.info.FightPower = 50 * (i + 1) + 10 * j;
					npc.guild = g;
					npc.guildJob = j == 0 ? JOB_LEADER : j == 1 ? JOB_VICE : JOB_MEMBER;
					g.members.Add(npc);
				}
				m_guilds.Add(g);
			}
			m_fightTimer = new Timer(_ => { lock (m_gate) tickFights(); }, null, 1000, 1000);

			on<MsgGetGuildInfoData>(5100, (s, req) =>
			{
				Guild g = s.role.guild;
				if (g == null)
					return new MsgGetGuildInfoResult();
				if (s.role.guildJob > JOB_MEMBER)
					s.push(5115, requestsOf(g));
				return new MsgGetGuildInfoResult
				{
					GuildId = g.id, GuildName = g.name, GuildLevel = g.level, GuildExp = g.exp, GuildExpMax = g.level * GUILD_EXP_PER_LEVEL,
					GuildNotice = g.notice, MemberCounts = g.members.Count, MemberCountsMax = maxMembers(g), GuildFightPower = guildPower(g),
					MemberJob = s.role.guildJob, GuildContribute = s.role.guildContribute, GuildSignInFlg = s.role.guildSignDay == today() ? 1 : 0
				};
			});
			on<MsgCreateGuildData>(5101, (s, req) =>
			{
				string name = (req.GuildName ?? "").Trim();
				string refused = s.role.guild != null ? "你已经加入了血盟" : name == "" ? "请输入血盟名称"
					: m_guilds.Any(x => x.name == name) ? "该血盟名称已被使用" : null;
				if (refused != null)
					return new MsgCreateGuildResult { Result = "FALSE", ResultMsg = refused };
				Guild g = new Guild { id = m_guilds.Max(x => x.id) + 1, name = name };
				m_guilds.Add(g);
				joinGuild(s.role, g, JOB_LEADER);
				return new MsgCreateGuildResult { Result = "TRUE" };
			});
			on<MsgGetGuildMemberData>(5102, (s, req) =>
			{
				if (s.role.guild == null)
					return new MsgGetGuildMemberResult { Result = "FALSE", ResultMsg = "你还没有加入血盟" };
				var r = new MsgGetGuildMemberResult { Result = "TRUE" };
				foreach (Role m in s.role.guild.members)
					r.Member.Add(new StructGuildMemberInfo
					{
						CharacterId = m.id, RoleName = m.name, RoleLevel = m.level, Profession = m.profession, Sex = m.sex, GuildJob = m.guildJob,
						GuildContribute = m.guildContribute, FightPower = m.info.FightPower, OnlineFlg = sessionsOf(m).Any() ? 1 : 0
					});
				return r;
			});
			on<MsgGetGuildInfoListData>(5103, (s, req) =>
			{
				var ranked = rankedGuilds();
				int count = req.GuildCounts > 0 ? req.GuildCounts : 4;
				int page = Math.Max(1, Math.Min(req.GuildPageIndex, (ranked.Count + count - 1) / count));
				var r = new MsgGetGuildInfoListResult { Result = "TRUE", GuildPageIndex = page, GuildRequest = new StructCharacterGuildRequest() };
				r.GuildRequest.GuildIdRequest.AddRange(s.role.guildApplied);
				for (int i = (page - 1) * count; i < ranked.Count && i < page * count; i++)
					r.GuildInfo.Add(guildInfoOf(ranked[i], i + 1));
				return r;
			});
			on<MsgGuildSearchData>(5110, (s, req) =>
			{
				var ranked = rankedGuilds();
				int i = ranked.FindIndex(x => x.id == req.GuildId);
				if (i < 0)
					return new MsgGuildSearchResult { Result = "FALSE", ResultMsg = "没有找到该血盟" };
				return new MsgGuildSearchResult { Result = "TRUE", GuildInfo = { guildInfoOf(ranked[i], i + 1) } };
			});
			on<MsgJoinGuildData>(5104, (s, req) =>
			{
				Guild g = m_guilds.Find(x => x.id == req.GuildId);
				bool applied = s.role.guildApplied.Any(x => x.GuildId == req.GuildId);
				string refused = g == null ? "没有找到该血盟" : req.IsCancel == 1 ? (applied ? null : "你没有申请该血盟")
					: s.role.guild != null ? "你已经加入了血盟" : applied ? "你已经申请过该血盟"
					: g.members.Count >= maxMembers(g) ? "该血盟人数已满" : null;
				if (refused != null)
					return new MsgJoinGuildResult { Result = "FALSE", ResultMsg = refused, IsCancel = req.IsCancel };
				if (req.IsCancel == 1)
				{
					s.role.guildApplied.RemoveAll(x => x.GuildId == g.id);
					g.requests.RemoveAll(x => x.ChaId == s.role.id);
				}
				else
				{
					s.role.guildApplied.Add(new StructUserRequestGuild { GuildId = g.id, RequestTime = unixNow() });
					g.requests.Add(new StructGuildRequestInfo
					{
						ChaId = s.role.id, ReTime = unixNow(), ChaProfession = s.role.profession, ChaSex = s.role.sex,
						ChaFightPower = s.role.info.FightPower, ChaLevel = s.role.level, ChaNickName = s.role.name
					});
				}
				pushRequests(g);
				return new MsgJoinGuildResult { Result = "TRUE", IsCancel = req.IsCancel };
			});
			on<MsgOperateJoinGuildData>(5117, (s, req) =>
			{
				Guild g = s.role.guild;
				var request = g == null ? null : g.requests.Find(x => x.ChaId == req.OperateChaId);
				string refused = g == null || s.role.guildJob == JOB_MEMBER ? "你没有审核的权限" : request == null ? "该申请已经不存在"
					: req.OperateCode == 1 && g.members.Count >= maxMembers(g) ? "血盟人数已满" : null;
				if (refused != null)
					return new MsgOperateJoinGuildResult { Result = "FALSE", ResultMsg = refused };
				// joining a guild drops the player's requests everywhere, so the applicant has none
				Role applicant = findRole(req.OperateChaId);
				g.requests.Remove(request);
				applicant.guildApplied.RemoveAll(x => x.GuildId == g.id);
				if (req.OperateCode == 1)
					joinGuild(applicant, g, JOB_MEMBER);
				pushRequests(g);
				foreach (Session o in sessionsOf(applicant))
					o.push(5116, new MsgSyncGuildRequestBackResult { Result = "TRUE", RequestResult = req.OperateCode == 1 ? 1 : 0 });
				return new MsgOperateJoinGuildResult { Result = "TRUE" };
			});
			on<MsgExitGuildData>(5105, (s, req) =>
			{
				Guild g = s.role.guild;
				string refused = g == null ? "你还没有加入血盟"
					: s.role.guildJob == JOB_LEADER && g.members.Count > 1 ? "盟主退盟前，请禅让盟主职位" : null;
				if (refused != null)
					return new MsgExitGuildResult { Result = "FALSE", ResultMsg = refused };
				leaveGuild(s.role);
				if (g.members.Count == 0)
					m_guilds.Remove(g);
				return new MsgExitGuildResult { Result = "TRUE" };
			});
			on<MsgSetGuildMessageData>(5106, (s, req) =>
			{
				if (s.role.guild == null || s.role.guildJob != JOB_LEADER)
					return new MsgSetGuildMessageResult { Result = "FALSE", ResultMsg = "只有盟主可以修改公告" };
				s.role.guild.notice = req.Notice ?? "";
				if (!string.IsNullOrEmpty(req.Intro))
					s.role.guild.intro = req.Intro;
				return new MsgSetGuildMessageResult { Result = "TRUE" };
			});
			on<MsgSetGuildMemberJobData>(5107, (s, req) =>
			{
				Role target = memberOf(s.role.guild, req.OperateChaId);
				bool promote = req.JobOperate == 1;
				// the job matrix of the client's SociatyModel: only the leader promotes (a vice
				// leader made leader hands the leader's job over) and demotes a vice leader
				string refused = target == null || target == s.role ? "该玩家不在你的血盟"
					: s.role.guildJob != JOB_LEADER || (promote ? target.guildJob == JOB_LEADER : target.guildJob != JOB_VICE) ? "你没有该权限" : null;
				if (refused != null)
					return new MsgSetGuildMemberJobResult { Result = "FALSE", ResultMsg = refused };
				target.guildJob += promote ? 1 : -1;
				if (target.guildJob == JOB_LEADER)
					s.role.guildJob = JOB_VICE;
				return new MsgSetGuildMemberJobResult { Result = "TRUE" };
			});
			on<MsgOutGuildMemberData>(5108, (s, req) =>
			{
				Role target = memberOf(s.role.guild, req.OperateChaId);
				string refused = target == null ? "该玩家不在你的血盟" : target.guildJob >= s.role.guildJob ? "你没有该权限" : null;
				if (refused != null)
					return new MsgOutGuildMemberResult { Result = "FALSE", ResultMsg = refused };
				leaveGuild(target);
				foreach (Session o in sessionsOf(target))
					o.push(5116, new MsgSyncGuildRequestBackResult { Result = "TRUE", RequestResult = 3 });
				return new MsgOutGuildMemberResult { Result = "TRUE" };
			});
			on<MsgGuildSignInData>(5109, (s, req) =>
			{
				string refused = s.role.guild == null ? "你还没有加入血盟" : s.role.guildSignDay == today() ? "今天已经签到过了" : null;
				if (refused != null)
					return new MsgGuildSignInResult { Result = "FALSE", ResultMsg = refused };
				s.role.guildSignDay = today();
				addGuildExp(s.role.guild, SIGN_GUILD_EXP);
				addContribute(s, SIGN_CONTRIBUTE);
				return new MsgGuildSignInResult { Result = "TRUE" };
			});
			on<MsgGetGuildDinnerData>(5112, (s, req) =>
			{
				if (s.role.guild == null)
					return new MsgGetGuildDinnerResult { Result = "FALSE", ResultMsg = "你还没有加入血盟" };
				var r = new MsgGetGuildDinnerResult { Result = "TRUE" };
				r.GuildDinner.AddRange(dinnersOf(s.role.guild));
				return r;
			});
			on<MsgOpenGuildDinnerData>(5111, (s, req) =>
			{
				var row = table("CGuildDinner")[req.GuildType.ToString()] as Hashtable;
				string refused = s.role.guild == null ? "你还没有加入血盟" : row == null ? "没有该宴会"
					: s.role.guildDinnerDay == today() ? "今天已经开启过宴会了" : null;
				if (refused != null)
					return new MsgOpenGuildDinnerResult { Result = "FALSE", ResultMsg = refused, GuildType = req.GuildType };
				s.role.guildDinnerDay = today();
				var dinner = new StructGuildDinnerInfo
				{
					DinnerId = s.role.id, DinnerType = req.GuildType, DinnerMaxRoles = DINNER_ROLES_PER_TYPE * req.GuildType, DinnerOpenTime = unixNow(),
					DinnerContribute = rowInt(row, "guildContribute") / 5, DinnerMoney = rowInt(row, "money") / 10, OpenRoleName = s.role.name
				};
				dinnersOf(s.role.guild).Add(dinner);
				s.role.info.Coin += rowInt(row, "money");
				syncCoin(s);
				for (int i = 1; i <= 4; i++)
					if (rowInt(row, "item" + i + "TempleteId") > 0 && rowInt(row, "item" + i + "Counts") > 0)
						giveItem(s, rowInt(row, "item" + i + "TempleteId"), rowInt(row, "item" + i + "Counts"));
				addGuildExp(s.role.guild, rowInt(row, "guildExp"));
				addContribute(s, rowInt(row, "guildContribute"));
				guildTask(s, TASK_OPEN_DINNER);
				foreach (Session o in sessions)
					if (o != s && o.role != null && o.role.guild == s.role.guild)
						o.push(5118, new MsgSyncGuildNewDinnerResult { Result = "TRUE", NewDinner = dinner });
				return new MsgOpenGuildDinnerResult { Result = "TRUE", GuildType = req.GuildType };
			});
			on<MsgJoinGuildDinnerData>(5113, (s, req) =>
			{
				var dinner = s.role.guild == null ? null : dinnersOf(s.role.guild).Find(x => x.DinnerId == req.DinnerId);
				string refused = dinner == null ? "该宴会已经结束" : dinner.DinnerId == s.role.id ? "不能参加自己开启的宴会"
					: dinner.JoinRoles.Contains(s.role.id) ? "你已经参加过该宴会" : dinner.JoinRoles.Count >= dinner.DinnerMaxRoles ? "宴会人数已满" : null;
				if (refused != null)
					return new MsgJoinGuildDinnerResult { Result = "FALSE", ResultMsg = refused };
				dinner.JoinRoles.Add(s.role.id);
				s.role.info.Coin += dinner.DinnerMoney;
				syncCoin(s);
				addContribute(s, dinner.DinnerContribute);
				guildTask(s, TASK_JOIN_DINNER);
				return new MsgJoinGuildDinnerResult { Result = "TRUE", DinnerMoney = dinner.DinnerMoney, DinnerContribute = dinner.DinnerContribute };
			});
			on<MsgGetGuildRankingData>(5114, (s, req) =>
			{
				var r = new MsgGetGuildRankingResult { Result = "TRUE" };
				var ranked = rankedGuilds();
				for (int i = 0; i < ranked.Count; i++)
					r.GuildInfo.Add(guildInfoOf(ranked[i], i + 1));
				return r;
			});
			on<MsgGetRoleTaskData>(130, (s, req) =>
			{
				var r = new MsgGetRoleTaskResult { Result = "TRUE", RequestType = req.RequestType };
				if (req.RequestType == 2 && s.role.guild != null)
				{
					guildTask(s, -1);
					for (int i = 0; i < s.role.guildTasks.Length; i++)
						r.AllTaskInfo.Add(new StructTaskInfo { TaskType = 2, TaskMainId = i + 1, CompleteValue = s.role.guildTasks[i], TaskStatus = s.role.guildTasks[i] > 0 ? 2 : 0 });
				}
				return r;
			});

			on<MsgRequestGuildFightAgainstData>(5120, (s, req) =>
			{
				GuildFight f = fightOf(s.role.guild);
				if (f == null)
					return new MsgRequestGuildFightAgainstResult { Result = "FALSE", ResultMsg = "你的血盟未参加战斗" };
				var data = new StructGuildFightData { FightRound = 1, FightStart = f.running ? 1 : 0 };
				data.FightGuildScreens.Add(f.screen);
				return new MsgRequestGuildFightAgainstResult { Result = "TRUE", GuildFightData = data };
			});
			on<MsgRequestGuildFightInfoData>(5121, (s, req) =>
			{
				GuildFight f = fightOf(s.role.guild);
				if (f == null)
					return new MsgRequestGuildFightInfoResult { Result = "FALSE", ResultMsg = "你的血盟未参加战斗" };
				f.running = f.screen.FightStatus < 3;
				return new MsgRequestGuildFightInfoResult { Result = "TRUE", GuildFightData = f.screen };
			});
			on<MsgOperationGuildFightData>(5119, (s, req) =>
			{
				GuildFight f = s.role.guild == null ? null : s.role.guild.fight;
				var row = table("CGuildFightOperation")[req.OperationId.ToString()] as Hashtable;
				bool vip = req.OperationId == 2 || req.OperationId == 4, strong = req.OperationId <= 2;
				int last = strong ? s.role.guildStrongTime : s.role.guildWeakTime;
				string refused = row == null ? "没有该操作" : f == null || f.screen.FightStatus != 1 ? "战斗准备阶段才可以使用"
					: vip ? (s.role.info.YuanBao < FIGHT_VIP_COST ? "元宝不足" : null)
					: unixNow() - last < FIGHT_OPER_CD ? "技能冷却中" : null;
				if (refused != null)
					return new MsgOperationGuildFightResult { Result = "FALSE", ResultMsg = refused, OperationId = req.OperationId };
				if (vip)
				{
					s.role.info.YuanBao -= FIGHT_VIP_COST;
					syncGold(s);
				}
				else if (strong)
					s.role.guildStrongTime = unixNow();
				else
					s.role.guildWeakTime = unixNow();
				var own = f.screen.FightGuild.Find(x => x.GuildId == s.role.guild.id);
				if (strong)
					own.FightAtk += rowInt(row, "effectValue");
				else
				{
					var enemy = f.screen.FightGuild.Find(x => x != own);
					enemy.FightAtk = Math.Max(0, enemy.FightAtk - rowInt(row, "effectValue"));
				}
				addContribute(s, rowInt(row, "rewardGuildContribute"));
				guildTask(s, TASK_FIGHT);
				return new MsgOperationGuildFightResult { Result = "TRUE", OperationId = req.OperationId, OperatTimes = unixNow() };
			});
		}

		/// <summary>
		/// The guild's fight, made on first ask against the other guild closest in power that has
		/// none; null without a guild or a free guild to fight.
		/// </summary>
		GuildFight fightOf(Guild g)
		{
			if (g == null || g.fight != null)
				return g == null ? null : g.fight;
			Guild enemy = m_guilds.Where(x => x != g && x.fight == null).OrderBy(x => Math.Abs(guildPower(x) - guildPower(g))).FirstOrDefault();
			if (enemy == null)
				return null;
			GuildFight f = new GuildFight { guilds = new[] { g, enemy } };
			f.screen.FightRound = 1;
			f.screen.FightScreenId = 1;
			f.screen.FightStatus = 0;
			f.screen.FightRoundTimes = FIGHT_ENTER_TIME;
			f.screen.FightRounds = FIGHT_ROUNDS;
			foreach (Guild x in f.guilds)
			{
				int hp = rowInt(table("CGuild")[x.level.ToString()] as Hashtable, "guildFightHp");
				f.screen.FightGuild.Add(new StructGuildFightData.StructGuildFightMember { GuildId = x.id, GuildName = x.name, FightHp = hp, FightMaxHp = hp, FightAtk = FIGHT_BASE_ATK + guildPower(x) });
				x.fight = f;
			}
			return f;
		}

		/// <summary>
		/// A second of the running fights: when a status's time is out the next one starts and the
		/// fight is pushed (5121) to both guilds. Fighting deals each guild's attack to the other,
		/// shown in FightChangeHp while it lasts and taken off the HP at its end.
		/// </summary>
		void tickFights()
		{
			foreach (GuildFight f in m_guilds.Select(x => x.fight).Where(x => x != null && x.running).Distinct().ToList())
			{
				var sc = f.screen;
				if (--sc.FightRoundTimes > 0)
					continue;
				var a = sc.FightGuild[0];
				var b = sc.FightGuild[1];
				switch (sc.FightStatus)
				{
					case 0:
						sc.FightStatus = 1;
						sc.FightRoundTimes = FIGHT_PREPARE_TIME;
						break;
					case 1:
						sc.FightStatus = 2;
						sc.FightRoundTimes = FIGHT_TIME;
						a.FightChangeHp = Math.Min(a.FightHp, b.FightAtk);
						b.FightChangeHp = Math.Min(b.FightHp, a.FightAtk);
						break;
					case 2:
						a.FightHp -= a.FightChangeHp;
						b.FightHp -= b.FightChangeHp;
						sc.FightRounds--;
						if (a.FightHp > 0 && b.FightHp > 0 && sc.FightRounds > 0)
						{
							sc.FightStatus = 1;
							sc.FightRoundTimes = FIGHT_PREPARE_TIME;
							break;
						}
						bool aWins = a.FightHp != b.FightHp ? a.FightHp > b.FightHp : a.FightAtk >= b.FightAtk;
						a.FightResult = aWins ? 1 : 2;
						b.FightResult = aWins ? 2 : 1;
						sc.FightStatus = 3;
						sc.FightRoundTimes = 0;
						f.running = false;
						break;
				}
				var m = new MsgRequestGuildFightInfoResult { Result = "TRUE", GuildFightData = sc };
				foreach (Session s in sessions)
					if (s.role != null && f.guilds.Contains(s.role.guild))
						s.push(5121, m);
			}
		}

		void joinGuild(Role r, Guild g, int job)
		{
			r.guild = g;
			r.guildJob = job;
			r.info.GuildName = g.name;
			foreach (StructUserRequestGuild applied in r.guildApplied)
			{
				Guild other = m_guilds.Find(x => x.id == applied.GuildId);
				if (other != null && other.requests.RemoveAll(x => x.ChaId == r.id) > 0 && other != g)
					pushRequests(other);
			}
			r.guildApplied.Clear();
			g.members.Add(r);
		}

		void leaveGuild(Role r)
		{
			r.guild.members.Remove(r);
			r.guild = null;
			r.guildJob = JOB_MEMBER;
			r.info.GuildName = "";
		}

		// the join requests, pushed to the guild's officers online
		void pushRequests(Guild g)
		{
			foreach (Session o in sessions)
				if (o.role != null && o.role.guild == g && o.role.guildJob > JOB_MEMBER)
					o.push(5115, requestsOf(g));
		}

		static MsgSyncGuildRequestResult requestsOf(Guild g)
		{
			var m = new MsgSyncGuildRequestResult { Result = "TRUE" };
			m.RequestInfo.AddRange(g.requests);
			return m;
		}

		IEnumerable<Session> sessionsOf(Role r)
		{
			return sessions.Where(x => x.role == r);
		}

		static Role memberOf(Guild g, int id)
		{
			return g == null ? null : g.members.Find(x => x.id == id);
		}

		static int maxMembers(Guild g)
		{
			return GUILD_MEMBERS + GUILD_MEMBERS_PER_LEVEL * (g.level - 1);
		}

		static int guildPower(Guild g)
		{
			return g.members.Sum(x => x.info.FightPower);
		}

		// highest power first
		List<Guild> rankedGuilds()
		{
			return m_guilds.OrderByDescending(guildPower).ThenBy(x => x.id).ToList();
		}

		StructGuildInfo guildInfoOf(Guild g, int ranking)
		{
			Role leader = g.members.Find(x => x.guildJob == JOB_LEADER);
			return new StructGuildInfo
			{
				GuildId = g.id, GuildName = g.name, GuildIntro = g.intro, GuildLevel = g.level, GuildRoleCounts = g.members.Count, GuildRoleCountsMax = maxMembers(g),
				GuildMasterName = leader == null ? "" : leader.name, GuildFightPower = guildPower(g), GuildRanking = ranking, GuildRequestNum = g.requests.Count
			};
		}

		// exp past the level's need makes the next level, while CGuild has it
		void addGuildExp(Guild g, int exp)
		{
			g.exp += exp;
			while (g.exp >= g.level * GUILD_EXP_PER_LEVEL && table("CGuild").ContainsKey((g.level + 1).ToString()))
				g.exp -= g.level++ * GUILD_EXP_PER_LEVEL;
		}

		void addContribute(Session s, int value)
		{
			s.role.guildContribute += value;
			s.push(116, new MsgSyncContributeResult { Result = "TRUE", Contribute = s.role.guildContribute });
		}

		// the feasts of today; older ones are over
		List<StructGuildDinnerInfo> dinnersOf(Guild g)
		{
			g.dinners.RemoveAll(x => x.DinnerOpenTime / 86400 != today());
			return g.dinners;
		}

		/// <summary>
		/// Counts one of the weekly guild tasks (-1: none; the counts start again each week). A task
		/// is done (status 2; 0 before) once, its contribution given at once.
		/// </summary>
		void guildTask(Session s, int task)
		{
			Role r = s.role;
			if (r.guildTaskWeek != unixNow() / (7 * 86400))
			{
				r.guildTaskWeek = unixNow() / (7 * 86400);
				r.guildTasks = new int[r.guildTasks.Length];
			}
			if (task >= 0 && r.guildTasks[task]++ == 0)
				addContribute(s, TASK_CONTRIBUTE);
		}

		static int today()
		{
			return unixNow() / 86400;
		}

		static int rowInt(Hashtable row, string field)
		{
			return Convert.ToInt32(row[field]);
		}
	}
}
