namespace game.modules.digMine.model.vo
{
	/// <summary>
	/// One option of DigMineTimeWindow for the mine id: a mining time (type 1: timeType, its duration
	/// in minutes and the counts it brings up) or a bomb (type 2: the bomb item bombID).
	/// </summary>
	public class DigMineTimeItemVO
	{
		public int type;
		public int bombID;
		public int id;
		public int duration;
		public int timeType;
		public int counts;
		public MineInfoVO info;
	}
}
