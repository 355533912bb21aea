/*
 * Handles the UC login result. Code 0 fetches the session id from UCGameSdk rather than from the
 * VO, marks UCConfig.logined, shows the float button and calls onPlatLogin; -600 goes to
 * onExitPlatLoginUI, and other codes show an alert and call onPlatLoginFailed.
 */
using game.modules.platform.model;
using game.modules.platform.model.vo;
using game.utils;
using teltabex;
using teltabex.assistants.ui;
using teltabex.mvc;
namespace game.modules.platform.commands
{
	public class UCLoginResultCommand : WCommand
	{
		public UCLoginResultCommand()
		{
		}

		public override void execute(object param)
		{
			UCCallBackVO vo = (UCCallBackVO)param;
			int result = vo.code;
			string msg = (string)vo.data;
			if (result == 0)
			{
				string sid = UCGameSdk.getSid();
				NGUIDebug.Log(new object[]{
					"login succeeded: sid=" + sid
				});
				UCConfig.logined = true;
				UCGameSdk.showFloatButton(100f, 20f, true);
				mvcCharge.fetchModel<PlatformModel>().onPlatLogin(sid);
			}
			else if (result == -600)
			{
				// Code -600 skips both the alert and onPlatLoginFailed.
				mvcCharge.fetchModel<PlatformModel>().onExitPlatLoginUI();
			}
			else
			{
				MsgBox.alert(string.Format("Failed login, code={0}, msg={1}", result, msg), "UC登录失败", null, string.Empty, null);
				mvcCharge.fetchModel<PlatformModel>().onPlatLoginFailed();
			}
			base.execute(param);
		}
	}
}
