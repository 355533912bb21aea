using game.modules.sociaty.model;
using game.modules.sociaty.views.comps;
using game.service.data;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The guild window: for a member, the guild's info (SociatyMainInfo) and its functions
	/// (SociatyMainFunctions); outside any guild, join or create (SociatyMainInfoOut). The guild
	/// info is asked for on each show.
	/// </summary>
	public class SociatyWindow : WExclusionaryWindow
	{
		public SociatyMainInfo mainInfo;
		public SociatyMainFunctions mainFunctions;
		public SociatyMainInfoOut mainInfoOut;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			m_model.addDataBinding(_onSocietyInfo, "societyInfo");
		}

		public override void show(object param = null)
		{
			base.show(param);
			_onSocietyInfo(m_model.societyInfo);
			m_model.requestMySociety();
		}

		private void _onSocietyInfo(object objData)
		{
			MsgGetGuildInfoResult info = objData as MsgGetGuildInfoResult;
			bool inGuild = info != null && info.GuildId != 0;
			mainInfo.visible = inGuild;
			mainFunctions.visible = inGuild;
			mainInfoOut.visible = !inGuild;
			if (inGuild)
			{
				mainInfo.showInfo(info);
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onSocietyInfo, "societyInfo");
			base.dispose();
		}
	}
}
