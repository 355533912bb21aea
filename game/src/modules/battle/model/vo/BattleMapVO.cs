using game.modules.config.models.dbvo;

namespace game.modules.battle.model.vo
{
	/// <summary>
	/// A stage row with its state against the highest unlocked stage (BattleModel.getMaps).
	/// </summary>
	public class BattleMapVO
	{
		public CMapVO mapVO;
		public bool isOpen;
		public bool canSweepBoss;
	}
}
