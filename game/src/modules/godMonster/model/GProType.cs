namespace game.modules.godMonster.model
{
	/// <summary>
	/// Professions, as StructCharacterBase.Profession counts them.
	/// </summary>
	public enum GProType
	{
		ZhanShi = 1,
		DaoShi = 2,
		FaShi = 3,
	}
}
