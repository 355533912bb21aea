/*
 * Handles the P360 login result, which arrives as bare JsonData rather than a VO. Code 0 passes
 * the data string as the session id to PlatformModel.onPlatLogin, and any other code logs the
 * message and calls onPlatLoginFailed.
 */
using game.modules.platform.model;
using game.modules.platform.model.vo;
using game.utils;
using teltabex;
using teltabex.mvc;
namespace game.modules.platform.commands
{
	public class P360LoginResultCommand : WCommand
	{
		public P360LoginResultCommand()
		{
		}

		public override void execute(object param)
		{
			JsonData json = (JsonData)param;
			int result = (int)json["code"];
			if (result == 0)
			{
               	string sid = (string)json["data"];
               	mvcCharge.fetchModel<PlatformModel>().onPlatLogin(sid);
			}
			else
			{
                string message = (string)json["message"];
				NGUIDebug.Log(new object[]{
					"360登录失败:" + message
				});
				mvcCharge.fetchModel<PlatformModel>().onPlatLoginFailed();
			}
			base.execute(param);
		}
	}
}
