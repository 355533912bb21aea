using teltabex.mvc;

namespace game.modules.battle.commands
{
	/// <summary>
	/// Sent with the auto-fight settings reply (MsgGetAutoFightIngoResult), which holds no setting
	/// to show beyond its Result.
	/// </summary>
	public class BattleSettingCommand : WCommand
	{
	}
}
