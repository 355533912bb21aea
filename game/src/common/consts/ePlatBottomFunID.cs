namespace game.common.consts
{
	/// <summary>
	/// Function ids of the main screen, as MainModel.checkFunctionIsOpen takes them.
	/// </summary>
	public enum ePlatBottomFunID
	{
		GodMonster = 27,
	}
}
