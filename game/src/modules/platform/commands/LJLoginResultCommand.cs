/*
 * Handles the LJ login callback by unpacking an LJCallBackVO. On success it reads eight string
 * fields from the JSON and hands them to PlatformModel's eight-argument onPlatLogin, which stores
 * them and passes login on. On failure it logs failtips and customparams and calls
 * onPlatLoginFailed.
 */
using game.modules.platform.model;
using game.modules.platform.model.vo;
using game.utils;
using teltabex;
using teltabex.mvc;
namespace game.modules.platform.commands
{
	public class LJLoginResultCommand : WCommand
	{
		public LJLoginResultCommand()
		{
		}

		public override void execute(object param)
		{
			LJCallBackVO vo = (LJCallBackVO)param;
			JsonData json = vo.data;
			if(vo.isSuccess)
			{
				string username = (string)json["username"];
				string uid = (string)json["uid"];
				string channelid = (string)json["channelid"];
				string productcode = (string)json["productcode"];
				string token = (string)json["token"];
				string channeluid = (string)json["channeluid"];
				string customparams = (string)json["customparams"];
				string channellabel = (string)json["channellabel"];
				// The log line lists every field except token.
				NGUIDebug.Log(new object[]{
					string.Concat(new string[]
					        {
						"棱镜登录成功: username:",
						username,
						" uid:",
						uid,
						" channelid:",
						channelid,
						" productcode:",
						productcode,
						" channeluid:",
						channeluid,
						" customparams:",
						customparams,
						" channellabel:",
						channellabel
					}
					)});
				mvcCharge.fetchModel<PlatformModel>().onPlatLogin(username, uid, channelid, productcode, token, channeluid, customparams, channellabel);
			}
			else
			{
				string failtips = (string)json["failtips"];
				string customparams = (string)json["customparams"];
				NGUIDebug.Log(new object[]{
					"棱镜登录失败 failtips:" + failtips + " customparmas:" + customparams
				});
				mvcCharge.fetchModel<PlatformModel>().onPlatLoginFailed();
			}
			// base.execute runs on both paths, after the model call.
			base.execute(param);
		}
	}
}
