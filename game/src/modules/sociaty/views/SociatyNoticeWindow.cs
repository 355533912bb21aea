using game.modules.sociaty.model;
using game.service.data;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The leader edits the guild's notice and intro (param: MsgGetGuildInfoResult); an empty
	/// intro leaves the intro as it is.
	/// </summary>
	public class SociatyNoticeWindow : WWindow
	{
		public UIInput inputNotice;
		public UIInput inputIntro;

		public override void show(object param = null)
		{
			base.show(param);
			inputNotice.value = ((MsgGetGuildInfoResult)param).GuildNotice;
			inputIntro.value = string.Empty;
		}

		public override void onTargetClick(DisplayObject objTarget)
		{
			base.onTargetClick(objTarget);
			if (objTarget.name == "bnSave")
			{
				mvcCharge.fetchModel<SociatyModel>().request_MsgSetGuildMessageData(inputNotice.value, inputIntro.value);
				hide();
			}
		}
	}
}
