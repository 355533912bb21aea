namespace game.modules.godMonster.command
{
	/// <summary>
	/// Does nothing beyond the base command.
	/// </summary>
	public class RefreshGodMonsterDevourItemListCommand : teltabex.mvc.WCommand
	{
		public RefreshGodMonsterDevourItemListCommand()
			: base()
		{
		}

		public override void execute(object param)
		{
			base.execute(param);
		}
	}
}
