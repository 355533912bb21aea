using game.service.data;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.battle.commands
{
	/// <summary>
	/// Shows the player a fast-fight or offline report (MsgFastFightResult): the minutes it covers and the
	/// exp and coin they gave.
	/// </summary>
	public class BattleReportShowCommand : WCommand
	{
		public override void execute(object param)
		{
			MsgFastFightResult msg = (MsgFastFightResult)param;
			PopUpTextManager.getInstance().add("[00FF00]战报：" + msg.Minutes + "分钟，获得经验：" + msg.Exp + "，获得银币：" + msg.Coin + "[-]");
			base.execute(param);
		}
	}
}
