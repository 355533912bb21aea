/*
 * Refreshes RoleWindow with the RoleListVO when that view exists. It then always sends
 * RefreshPetDetailCommand with the same value, so the pet detail view updates too.
 */
using game.modules.roleModule.model.vo;
using game.modules.roleModule.view;
using teltabex.mvc;

namespace game.modules.roleModule.commands
{
	public class RefreshRoleInfoCommand : WCommand
	{
		public RefreshRoleInfoCommand()
		{
		}

		public override void execute(object param)
		{
			if (mvcCharge.hasView("RoleWindow"))
			{
				((RoleWindow)mvcCharge.fetchView("RoleWindow")).refreashRole((RoleListVO)param);
			}
			sendCommand<RefreshPetDetailCommand>((RoleListVO)param);
			base.execute(param);
		}
	}
}
