namespace game.modules.ghost.model.vo
{
	/// <summary>
	/// One recruit result: a ghost (type 1, shown by name) or a pile of an item (type 2, with its
	/// count); the avatar sprite is looked up in the atlas Atlas/avatar/ + avatarAtlas.
	/// </summary>
	public class GhostRecruitResultVO
	{
		public int type;
		public string name;
		public int counts;
		public int quality;
		public string avatarAtlas;
		public string avatarSprite;
	}
}
