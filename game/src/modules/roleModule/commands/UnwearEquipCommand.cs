/*
 * Sends an unwear request to RoleModel for the item's position. ROLE items pass 1 and -1, PET
 * items pass 2 and the RoleId of the currently selected role, and other types send no request.
 */
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.roleModule.model;
using teltabex.mvc;

namespace game.modules.roleModule.commands
{
	public class UnwearEquipCommand : WCommand
	{
		public UnwearEquipCommand()
		{
		}

		public override void execute(object param)
		{
			BagItemVO equip = param as BagItemVO;
			RoleModel model = mvcCharge.fetchModel<RoleModel>();
			if (equip.dataType == BagItemVO.EquipDataType.ROLE)
			{
				model.requestUnwearEquip(equip.position, 1, -1);
			}
			else if (equip.dataType == BagItemVO.EquipDataType.PET)
			{
				int roleId = model.currentSelectedRole.RoleId;
				model.requestUnwearEquip(equip.position, 2, roleId);
			}
			base.execute(param);
		}
	}
}
