using game.modules.sociaty.model;
using teltabex.assistants.ui;
using teltabex.mvc;

namespace game.modules.sociaty.commands
{
	/// <summary>
	/// The player was put out of the guild: the windows of the guild's inside close and the guild
	/// info is asked for again, which shows the panel for players outside any guild.
	/// </summary>
	public class BeiTiExitSociatyWindowCommand : WCommand
	{
		static readonly string[] GUILD_WINDOWS = { "SocietyMemberWindow", "SociatyFeastWindow", "SociatyRequestListWindow", "SociatyNoticeWindow", "SociatyWeekTaskWindow", "SociatyFightWindow" };

		public override void execute(object param)
		{
			PopUpTextManager.getInstance().add("[ff0000]你已被请出血盟[-]");
			foreach (string name in GUILD_WINDOWS)
			{
				if (mvcCharge.hasView(name))
				{
					mvcCharge.fetchView(name).hide();
				}
			}
			mvcCharge.fetchModel<SociatyModel>().requestMySociety();
			base.execute(param);
		}
	}
}
