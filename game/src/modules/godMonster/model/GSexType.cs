namespace game.modules.godMonster.model
{
	/// <summary>
	/// Sexes, as StructCharacterBase.Sex counts them.
	/// </summary>
	public enum GSexType
	{
		NAN = 1,
		NV = 2,
	}
}
