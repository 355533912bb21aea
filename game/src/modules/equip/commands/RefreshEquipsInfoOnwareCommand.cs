using game.modules.roleModule.model;
using teltabex.mvc;

namespace game.modules.equip.commands
{
	/// <summary>
	/// Sent after an equip was worn from the bag: the roles are asked again, so their equips show
	/// the change.
	/// </summary>
	public class RefreshEquipsInfoOnwareCommand : WCommand
	{
		public RefreshEquipsInfoOnwareCommand()
		{
		}

		public override void execute(object param)
		{
			mvcCharge.fetchModel<RoleModel>().requestAllRolesInfo();
			base.execute(param);
		}
	}
}
