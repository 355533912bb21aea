using game.modules.sociaty.model;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.sociaty.commands
{
	/// <summary>
	/// Signed in to the guild (param: MsgGuildSignInResult): the guild info is asked for again, as
	/// signing in raises the contribution and the guild exp.
	/// </summary>
	public class SociatySignResultCommand : WCommand
	{
		public override void execute(object param)
		{
			PopUpTextManager.getInstance().add("签到成功！");
			mvcCharge.fetchModel<SociatyModel>().requestMySociety();
			base.execute(param);
		}
	}
}
