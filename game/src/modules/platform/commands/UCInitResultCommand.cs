/*
 * Handles the UC SDK init result. Code 0 calls PlatformModel.onPlatformInit, which creates the
 * float button and tells LoginModel; any other code only shows an alert with the code and message,
 * and the login flow is not told.
 */
using game.modules.platform.model;
using game.modules.platform.model.vo;
using game.utils;
using teltabex;
using teltabex.assistants.ui;
using teltabex.mvc;
namespace game.modules.platform.commands
{
	public class UCInitResultCommand : WCommand
	{
		public UCInitResultCommand()
		{
		}

		public override void execute(object param)
		{
			UCCallBackVO vo = (UCCallBackVO)param;
			int result = vo.code;
			string msg = (string)vo.data;
			if (result == 0)
			{
				mvcCharge.fetchModel<PlatformModel>().onPlatformInit();
			}
			else
			{
				string tip = string.Format("Failed initing UC game sdk, code={0}, msg={1}", result, msg);
				MsgBox.alert(tip, "UC平台初始化失败", null, string.Empty, null);
			}
			base.execute(param);
		}
	}
}
