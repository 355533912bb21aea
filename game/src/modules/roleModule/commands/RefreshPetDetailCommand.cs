/*
 * Passes the data to RoleInfoWindow.refreshPetInfo only when that view exists; otherwise the
 * command just completes.
 */
using game.modules.roleModule.model.vo;
using teltabex.mvc;

namespace game.modules.roleModule.commands
{
	public class RefreshPetDetailCommand : WCommand
	{
		public RefreshPetDetailCommand()
		{
		}

		public override void execute(object param)
		{
			if (mvcCharge.hasView("RoleInfoWindow"))
			{
				((game.modules.roleModule.view.RoleInfoWindow)mvcCharge.fetchView("RoleInfoWindow")).refreshPetInfo(param);
			}
			base.execute(param);
		}
	}
}
