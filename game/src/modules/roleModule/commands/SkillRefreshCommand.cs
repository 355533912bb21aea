/*
 * Calls refreshInfo on SkillWindow only while its isShow is true, so a hidden window is left as it
 * is.
 */
using game.modules.skillModule.views;
using teltabex.mvc;
namespace game.modules.roleModule.commands
{
	public class SkillRefreshCommand : WCommand
	{
		public SkillRefreshCommand()
		{
		}

		public override void execute(object param)
		{
			SkillWindow window = (SkillWindow)mvcCharge.fetchView("SkillWindow");
			if (window.isShow)
			{
				window.refreshInfo();
			}
			base.execute(param);
		}
	}
}
