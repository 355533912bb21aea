/*
 * Handles the UC payment callback. On code 0 it reads the order fields from the JSON, logs them
 * and calls PlatformModel.payBack to show the success alert. On any other code it only logs, with
 * a separate message for -500, and the model is not called.
 */
using game.modules.platform.model;
using game.modules.platform.model.vo;
using game.utils;
using System;
using teltabex;
using teltabex.mvc;
namespace game.modules.platform.commands
{
	public class UCPayBackCommand : WCommand
	{
		public UCPayBackCommand()
		{
		}

		public override void execute(object param)
		{
			UCCallBackVO vo = (UCCallBackVO)param;
			int code = vo.code;
			JsonData json = vo.data;
			if (code == 0)
			{
				string orderId = (string)json["orderId"];
				int payWayId = (int)json["payWayId"];
				string payWayName = (string)json["payWayName"];
				float orderAmount = 0f;
				JsonData jorderAmount = json["orderAmount"];
				// orderAmount may arrive as an int, a double or a numeric string, and each becomes
				// a float; for example "12.5" gives 12.5, while a bad string or any other JSON
				// type is logged and leaves the amount at 0.
				switch (jorderAmount.GetJsonType())
				{
				case JsonType.Int:
					orderAmount = (float)((int)jorderAmount);
					break;
				case JsonType.Double:
					orderAmount = (float)((double)jorderAmount);
					break;
				case JsonType.String:
					try
					{
						orderAmount = (float)System.Convert.ToDouble((string)jorderAmount);
					}
					catch (Exception)
					{
						NGUIDebug.Log(new object[]{
							"order amount is not a valid number"
						});
					}
					break;
				default:
					NGUIDebug.Log(new object[]{
						"order amount is not a valid json number"
					});
					break;
				}
				// The amount is formatted with two decimals, so 6 is logged as 6.00.
				NGUIDebug.Log(new object[]{
					string.Format("UCCallbackMessage - received order info: code={0}, orderId={1}, orderAmount={2:0.00}, payWayId={3}, payWayName={4}", new object[]
					          {
						code,
						orderId,
						orderAmount,
						payWayId,
						payWayName
					})
				});
				mvcCharge.fetchModel<PlatformModel>().payBack();
			}
			else
			{
				if (code == -500)
				{
					NGUIDebug.Log(new object[]{
						"充值界面已关闭，回到游戏画面，游戏应根据实际需要决定是否进行画面刷新"
					});
				}
				else
				{
					NGUIDebug.Log(new object[]{
						"充值调用失败"
					});
				}
			}
			base.execute(param);
		}
	}
}
