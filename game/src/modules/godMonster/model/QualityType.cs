namespace game.modules.godMonster.model
{
	/// <summary>
	/// The lowest item qualities.
	/// </summary>
	public enum QualityType
	{
		QT_WHITE = 1,
		QT_GREEN = 2,
		QT_BLUE = 3,
	}
}
