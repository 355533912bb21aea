using System.Collections.Generic;
using game.service.data;

namespace game.modules.battle.model.vo
{
	/// <summary>
	/// The target of the next battle: its type (sent as MsgFightData.FightType) and the stage, arena
	/// rival or team data that type needs.
	/// </summary>
	public class StartMapBattleVO
	{
		public const int TYPE_RmrmalBattle = 0;
		public const int TYPE_BossBattle = 1;
		public const int TYPE_ArenaVsBattle = 2;
		public const int TYPE_WroldBoss = 3;
		public const int TYPE_HeroTower = 4;
		public const int TYPE_BeastFam = 5;
		public const int TYPE_TeamBattle = 7;

		public int battleType;
		public BattleMapVO battleMap;
		public StrucRoleAthleticRankingInfo arenaTarget;
		public List<int> teamMember;
		public int teamGuanKa;
		public int teamDifficulty;
	}
}
