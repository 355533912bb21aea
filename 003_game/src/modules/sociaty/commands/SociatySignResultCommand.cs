using game.modules.sociaty.model;
using game.modules.task.models;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.sociaty.commands
{
	/// <summary>
	/// Signed in to the guild (param: MsgGuildSignInResult): the guild info and the guild tasks are
	/// asked for again, as signing in changes the contribution, the guild exp and the tasks.
	/// </summary>
	public class SociatySignResultCommand : WCommand
	{
		public override void execute(object param)
		{
			PopUpTextManager.getInstance().add("签到成功！");
			mvcCharge.fetchModel<SociatyModel>().requestMySociety();
			mvcCharge.fetchModel<TaskModel>().requestTaskData(2);
			base.execute(param);
		}
	}
}
