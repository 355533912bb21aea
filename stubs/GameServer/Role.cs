// Stand-in for the game server's role record: the StructCharacterBase sent at role login (103) and, in each
// area's partial, that area's per-role state.
using game.service.data;

namespace GameServer
{
	public partial class Role
	{
		public StructCharacterBase info = new StructCharacterBase();

		public int id { get { return info.CharacterId; } set { info.CharacterId = value; } }
		public string name { get { return info.NickName; } set { info.NickName = value; } }
		public int level { get { return info.Level; } set { info.Level = value; } }
		public int sex { get { return info.Sex; } set { info.Sex = value; } }
		public int profession { get { return info.Profession; } set { info.Profession = value; } }
	}
}
