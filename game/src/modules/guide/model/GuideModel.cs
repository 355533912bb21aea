using game.common.model;
using game.modules.config.models;
using game.modules.loginModule.commands;
using game.modules.mainModule.model;
using game.service.data;
using game.service.protocols;

namespace game.modules.guide.model
{
	/// <summary>
	/// The beginner's guide: its steps are the CHelp rows 1, 2, ...; the role's HelpId is the last
	/// step shown, kept by the server (134).
	/// </summary>
	public class GuideModel : BradaVikModel
	{
		public GuideModel()
		{
		}

		/// <summary>
		/// Shows the step after the role's HelpId, if there is one, and keeps it as reached.
		/// </summary>
		public void tryTriggerGuide()
		{
			MainModel mainModel = mvcCharge.fetchModel<MainModel>();
			int step = mainModel.roleInfo.HelpId + 1;
			if (mvcCharge.fetchModel<CHelpDBModel>().getCHelpVO(step) == null)
			{
				return;
			}
			sendCommand<ShowHelpWindowCommand>(step);
			mainModel.roleInfo.HelpId = step;
			MsgSaveGuidePointData msg = new MsgSaveGuidePointData();
			msg.CharacterId = mainModel.roleId;
			msg.HelpId = step;
			sendSocket(SocketCommands.SAVE_GUIDE_POINT, msg);
		}
	}
}
