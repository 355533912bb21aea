/*
 * Sends the trimmed name from the input as a create-guild request. The window does not close on
 * the click itself; it closes when a guild info update with a non-zero GuildId arrives while it is
 * shown.
 */
using game.modules.sociaty.model;
using game.service.data;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// Names a new guild (5101); it closes once the guild info shows a guild.
	/// </summary>
	public class CreateSociatyWindow : WWindow
	{
		public UIInput inputName;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			m_model.addDataBinding(_onSocietyInfo, "societyInfo");
		}

		private void _onSocietyInfo(object objData)
		{
			MsgGetGuildInfoResult info = objData as MsgGetGuildInfoResult;
			// Updates that arrive while the window is hidden, or that carry GuildId 0, leave it as
			// it is.
			if (isShow && info.GuildId != 0)
			{
				hide();
			}
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name == "bnCreate")
			{
				m_model.request_MsgCreateGuildData(inputName.value.Trim());
			}
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onSocietyInfo, "societyInfo");
			base.dispose();
		}
	}
}
