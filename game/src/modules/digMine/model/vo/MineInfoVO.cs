using game.modules.config.models.dbvo;
using game.service.data;

namespace game.modules.digMine.model.vo
{
	/// <summary>
	/// One mine row: the role's state of the mine (info), its template (cdata), whether the mining
	/// level has opened it, and what its row asks DigMineTimeWindow for (type 1 start, 2 bomb).
	/// </summary>
	public class MineInfoVO
	{
		public StructMining info;
		public CMiningTempleteVO cdata;
		public bool isOpen;
		public int type;
	}
}
