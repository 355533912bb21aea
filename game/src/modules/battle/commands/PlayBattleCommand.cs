using game.modules.battle.views;
using game.modules.battle.views.scripts;
using game.service.data;
using teltabex.mvc;

namespace game.modules.battle.commands
{
	/// <summary>
	/// Plays a battle reply: the battle loop keeps it and waits its time, and an open BattleWindow
	/// shows it.
	/// </summary>
	public class PlayBattleCommand : WCommand
	{
		public override void execute(object param)
		{
			BattleControl.Instance.play((MsgFightResult)param);
			if (mvcCharge.hasView("BattleWindow"))
				((BattleWindow)mvcCharge.fetchView("BattleWindow")).refresh();
			base.execute(param);
		}
	}
}
