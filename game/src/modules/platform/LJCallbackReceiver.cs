using game.modules.platform.commands;
using game.modules.platform.model.vo;
using teltabex.mvc;
using UnityEngine;

namespace game.modules.platform
{
    /// <summary>
    /// The object "LJCallbackReceiver": the LJ SDK calls back by sending it OnLoginSuccess or OnLoginFailed
    /// with the JSON of the result's fields; both send LJLoginResultCommand with an LJCallBackVO.
    /// </summary>
    public class LJCallbackReceiver : MonoBehaviour
    {
        public void OnLoginSuccess(string jsonstr)
        {
            _sendLoginResult(true, jsonstr);
        }

        public void OnLoginFailed(string jsonstr)
        {
            _sendLoginResult(false, jsonstr);
        }

        private void _sendLoginResult(bool isSuccess, string jsonstr)
        {
            NGUIDebug.Log("LJCallbackReceiver: " + jsonstr);
            LJCallBackVO vo = new LJCallBackVO();
            vo.isSuccess = isSuccess;
            vo.data = JsonMapper.ToObject(jsonstr);
            MVCCharge.Instance.sendCommand<LJLoginResultCommand>(vo);
        }
    }
}
