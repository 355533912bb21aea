using System.Collections.Generic;
using game.modules.bag.model.vo;
using game.service.data;

namespace game.modules.roleModule.model.vo
{
	/// <summary>
	/// One role of the player: the role itself or one of its ghosts (isPet), with its worn equips.
	/// RoleId is the character id of the role, the pet id of a ghost.
	/// </summary>
	public class RoleListVO
	{
		public int RoleId;
		public bool isPet;
		public int Profession;
		public MsgGetPetInfoResult info;
		public List<BagItemVO> equips = new List<BagItemVO>();

		/// <summary>
		/// The equip worn at position, null for an empty slot.
		/// </summary>
		public BagItemVO getEquip(int position)
		{
			return equips.Find(e => e.position == position);
		}
	}
}
