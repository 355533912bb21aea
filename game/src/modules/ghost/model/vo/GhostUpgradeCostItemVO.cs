using game.modules.config.models.dbvo;

namespace game.modules.ghost.model.vo
{
	/// <summary>
	/// One cost of a ghost upgrade: what is owned against what is needed; cdata is the item shown
	/// by the tip, null for pet soul.
	/// </summary>
	public class GhostUpgradeCostItemVO
	{
		public string name;
		public int quality;
		public int countsOwn;
		public int countsNeed;
		public string icon;
		public CEquipmentVO cdata;
	}
}
