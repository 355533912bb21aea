using game.modules.sociaty.model;
using game.modules.task.models;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.sociaty.commands
{
	/// <summary>
	/// A guild accepted the player: the join window closes and the guild's data is loaded as at
	/// start-up for a role with a guild.
	/// </summary>
	public class RequestSociatySuccessCommand : WCommand
	{
		public override void execute(object param)
		{
			PopUpTextManager.getInstance().add("[00ff00]加入血盟成功[-]");
			if (mvcCharge.hasView("SociatyJoinWindow"))
			{
				mvcCharge.fetchView("SociatyJoinWindow").hide();
			}
			SociatyModel model = mvcCharge.fetchModel<SociatyModel>();
			model.requestMySociety();
			mvcCharge.fetchModel<TaskModel>().requestTaskData(2);
			model.reuqest_MsgGetGuildDinnerData();
			model.requestGFDetailInfo();
			base.execute(param);
		}
	}
}
