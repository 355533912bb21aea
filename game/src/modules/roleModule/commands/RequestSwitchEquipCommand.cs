/*
 * When RoleSwitchEquipWindow exists, asks RoleModel to use the given BagItemVO and then hides that
 * window. If the view is absent nothing happens, and base.execute does not run either.
 */
using game.modules.bag.model;
using game.modules.bag.model.vo;
using game.modules.roleModule.model;
using game.modules.roleModule.view;
using teltabex;
using teltabex.mvc;
namespace game.modules.roleModule.commands
{
	public class RequestSwitchEquipCommand : WCommand
	{
		public RequestSwitchEquipCommand()
		{
		}

		public override void execute(object param)
		{
			if (mvcCharge.hasView("RoleSwitchEquipWindow"))
			{
				BagItemVO equip = param as BagItemVO;
				RoleSwitchEquipWindow view = mvcCharge.fetchView("RoleSwitchEquipWindow") as RoleSwitchEquipWindow;
				RoleModel model = mvcCharge.fetchModel<RoleModel>();
				model.tryUseEquip(equip);
				view.hide();
				base.execute(param);
			}
		}
	}
}
