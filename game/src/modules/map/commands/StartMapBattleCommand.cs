using game.modules.battle.model;
using game.modules.battle.model.vo;
using game.modules.battle.views.scripts;
using teltabex.mvc;

namespace game.modules.map.commands
{
	/// <summary>
	/// Makes the StartMapBattleVO the next battle's target and asks for that battle at once,
	/// instead of after the current battle's wait.
	/// </summary>
	public class StartMapBattleCommand : WCommand
	{
		public override void execute(object param)
		{
			mvcCharge.fetchModel<BattleModel>().requestSwitchMap((StartMapBattleVO)param);
			BattleControl.Instance.stopAndRequestNewBattle();
			base.execute(param);
		}
	}
}
