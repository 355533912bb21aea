namespace game.common.consts
{
	/// <summary>
	/// The professions of a role.
	/// </summary>
	public enum ePlatformRole
	{
		ZHANSHI = 1,
		DAOSHI = 2,
	}
}
