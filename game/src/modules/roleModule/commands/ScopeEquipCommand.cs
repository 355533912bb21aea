/*
 * Routes an equipment item by its dataType. ROLE and PET items open RoleSwitchEquipWindow with the
 * item, and any other type is sent to BagModel.requestSaleItem.
 */
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.roleModule.model.vo;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;

namespace game.modules.roleModule.commands
{
	public class ScopeEquipCommand : WCommand
	{
		public ScopeEquipCommand()
		{
		}

		public override void execute(object param)
		{
			BagItemVO equip = param as BagItemVO;
			switch (equip.dataType)
			{
			case BagItemVO.EquipDataType.ROLE:
			case BagItemVO.EquipDataType.PET:
				sendCommand<OpenWindowCommand>(
								new WindowVO("RoleSwitchEquipWindow", equip));
				break;
			default:
				mvcCharge.fetchModel<BagModel>().requestSaleItem(equip);
				break;
			}
			base.execute(param);
		}
	}
}
