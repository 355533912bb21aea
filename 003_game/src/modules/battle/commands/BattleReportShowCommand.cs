using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.battle.commands
{
	/// <summary>
	/// Tells the player a fast-fight or offline report was settled; its exp and coin come with
	/// the role's own pushes.
	/// </summary>
	public class BattleReportShowCommand : WCommand
	{
		public override void execute(object param)
		{
			PopUpTextManager.getInstance().add("[00FF00]战报已结算[-]");
			base.execute(param);
		}
	}
}
