// Stand-in for the game server's login: accounts kept in memory and made on their first login (101; a UC
// sign-in must carry its session id), role creation (102) and role login (103); when an account logs in
// again elsewhere, the older session gets the account notice (905) and is closed.
using System;
using System.Collections.Generic;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const int START_COIN = 20000, START_YUANBAO = 500, START_FIGHT_BOSS_TIMES = 3;

		readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
		readonly Dictionary<int, Role> m_roles = new Dictionary<int, Role>();

		void registerLogin()
		{
			on<MsgLoginData>(101, (s, req) =>
			{
				MsgLoginResult r = new MsgLoginResult { LoginResult = "False" };
				string name = (req.UserAccount ?? "").Trim();
				Account a;
				if (name == "")
					r.ResultMsg = "请输入账号";
				else if (req.PlatformId == 1 && (req.UCPlatform == null || string.IsNullOrEmpty(req.UCPlatform.Sid)))
					r.ResultMsg = "平台登录验证失败";
				else if (m_accounts.TryGetValue(name, out a) && a.password != (req.UserPassWord ?? ""))
					r.ResultMsg = "密码错误";
				else
				{
					if (a == null)
						m_accounts[name] = a = new Account { id = m_accounts.Count + 1, password = req.UserPassWord ?? "" };
					foreach (Session old in sessions)
						if (old != s && old.account == a)
						{
							old.push(905, new MsgAccountNoticeResult { NoticeMsg = "您的账号已在别处登录" });
							old.account = null;
							old.role = null;
							old.close();
						}
					s.account = a;
					r.LoginResult = "True";
					r.UserId = a.id;
					r.HasRole = a.role != null ? "True" : "False";
					if (a.role != null)
						r.CharacterId = a.role.id;
				}
				return r;
			});
			on<MsgNewPlayerData>(102, (s, req) =>
			{
				string nick = (req.NickName ?? "").Trim();
				string refused = s.account == null || s.account.id != req.UserId ? "请先登录"
					: s.account.role != null ? "该账号已经创建过角色"
					: nick == "" ? "请输入角色名字"
					: nameTaken(nick) ? "该名字已被使用" : null;
				if (refused != null)
					return new MsgNewPlayerResult { Result = "False", Message = refused };
				Role role = new Role();
				role.id = 100000 + m_roles.Count + 1;
				role.name = nick;
				role.sex = req.Sex;
				role.profession = req.Profession;
				role.level = 1;
				role.info.Figure = req.Figure;
				role.info.MaxExp = maxExp(1);
				role.info.Coin = START_COIN;
				role.info.YuanBao = START_YUANBAO;
				role.info.FightPower = 100;
				role.info.FightBossTimes = START_FIGHT_BOSS_TIMES;
				role.info.GameLevel = role.info.GameMaxLevel = normalMaps()[0];
				m_roles[role.id] = role;
				s.account.role = role;
				return new MsgNewPlayerResult { Result = "True", CharacterId = role.id };
			});
			on<MsgRoleLoginData>(103, (s, req) =>
			{
				if (s.account == null || s.account.role == null || s.account.role.id != req.CharacterId)
					return new MsgRoleLoginResult { Result = "False" };
				s.role = s.account.role;
				s.role.info.ServerTime = unixNow();
				return new MsgRoleLoginResult { Result = "True", CharacterInfo = s.role.info };
			});
		}

		Role findRole(int characterId)
		{
			Role r;
			m_roles.TryGetValue(characterId, out r);
			return r;
		}

		bool nameTaken(string nick)
		{
			foreach (Role r in m_roles.Values)
				if (r.name == nick)
					return true;
			return false;
		}

		// exp to the next level grows with the level
		static int maxExp(int level)
		{
			return level * level * 50 + 50;
		}

		static int unixNow()
		{
			return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}
	}
}
