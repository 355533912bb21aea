using game.modules.platform.commands;
using game.modules.platform.model.vo;
using teltabex.mvc;
using UnityEngine;

namespace game.modules.platform
{
    /// <summary>
    /// The object "UCCallbackReceiver": the UC SDK calls back by sending it OnUCCallback with the JSON
    /// {"callbackType": "init"|"login"|"pay", "code": int, "data": …}; each type sends its UC command with a
    /// UCCallBackVO.
    /// </summary>
    public class UCCallbackReceiver : MonoBehaviour
    {
        public void OnUCCallback(string jsonstr)
        {
            NGUIDebug.Log("UCCallbackReceiver: " + jsonstr);
            JsonData json = JsonMapper.ToObject(jsonstr);
            UCCallBackVO vo = new UCCallBackVO();
            vo.code = (int)json["code"];
            vo.data = json["data"];
            switch (json["callbackType"].ToString())
            {
                case "init":
                    MVCCharge.Instance.sendCommand<UCInitResultCommand>(vo);
                    break;
                case "login":
                    MVCCharge.Instance.sendCommand<UCLoginResultCommand>(vo);
                    break;
                case "pay":
                    MVCCharge.Instance.sendCommand<UCPayBackCommand>(vo);
                    break;
            }
        }
    }
}
