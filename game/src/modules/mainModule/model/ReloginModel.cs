/*
 * Reconnects after a disconnect and logs the role back in. A disconnect opens an alert; its OK
 * button sets the relogin flag and either connects at once on the DEV platform or starts platform
 * login, and onPlatLogin connects when it is called. A one-shot connect handler re-registers the
 * login handlers and sends LOGIN. A successful reply for an existing role sends ROLE_LOGIN, and
 * that reply re-enters the game and resumes pending traffic.
 */
using game.common.model;
using game.common.utils;
using game.modules.roleModule.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using System;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using game.modules.platform.consts;
using game.modules.platform.model;
using game.modules.mainModule.commands;
using game.modules.battle.views.scripts;

namespace game.modules.mainModule.model {
    public class ReloginModel : BradaVikModel {

        private PlatformModel m_platModel;
        private MsgLoginData m_lgData;
        private MsgLoginResult m_msgLogin = null;

        public ReloginModel() {
            
        }

        protected override void _initModel() {
            base._initModel();
            m_platModel = mvcCharge.fetchModel<PlatformModel>();
            // Registered at init, so disconnects are routed to _onDisconnect.
            SocketSevice.Instance.setDisconnectedCallBack(_onDisconnect);
        }

        private void _onDisconnect(string strMsg, string buttonLabel) {
            MsgBoxUI msg = MsgBox.alert(strMsg, "温馨提示", _onDeicdeRetry);
            msg.setOKLabel(buttonLabel);
        }

        private void _onDeicdeRetry(int button, System.Object objParams) {
            // Only the alert's OK button starts a retry; any other button closes the dialog without
            // reconnecting.
            if (button == MsgBox.ALERT_OK) {
                SocketSevice.Instance.setConnectedCallBack(_onConnect);
                m_platModel.isRelogin = true;
                if (m_platModel.getCurrentPlatform() == Platform.DEV) {
                    SocketSevice.Instance.connect();
                } else {
                    m_platModel.loginPlat();
                }
                
            }
        }

        public void onPlatLogin() {
            SocketSevice.Instance.connect();
        }

        /// <summary>
        /// A failed connect returns early and leaves this callback installed for the next attempt.
        /// The handlers are removed before being added, so repeated reconnects don't register them
        /// twice. The connected callback is then cleared, so it runs once per retry.
        /// </summary>
        private void _onConnect(bool beSuccessed) {
            if (!beSuccessed) {
                return;
            }
            
            // 先移除登录、角色登录回调
            removeSocketCallBack(SocketCommands.LOGIN, _onLogin);
            removeSocketCallBack(SocketCommands.ROLE_LOGIN, _onRoleLogin);
            addSocketCallBack(SocketCommands.LOGIN, _onLogin);
            addSocketCallBack(SocketCommands.ROLE_LOGIN, _onRoleLogin);

            SocketSevice.Instance.setConnectedCallBack(null);
            m_lgData = m_platModel.loginData;
            //运营部分添加
            if (m_platModel.getCurrentPlatform() != Platform.DEV) {
                m_lgData.PlatformId = m_platModel.platId;
                m_lgData.UCPlatform = new StrucPlatformUC();
                m_lgData.UCPlatform.Sid = m_platModel.platUserLoginId;
                m_lgData.Platform360 = new StrucPlatform360();
                m_lgData.Platform360.Access_token = m_platModel.platUserLoginId;
            }
            sendSocket(SocketCommands.LOGIN, m_lgData);
        }

        /// <summary>
        /// The login data is saved back to the platform model only on "True". A successful login
        /// without a role sends nothing further; a failure closes the socket and shows ResultMsg.
        /// </summary>
        private void _onLogin(SocketReceivedCommandCell cell) {
            m_msgLogin = cell.getData<MsgLoginResult>();
            NGUIDebug.Log("relogin登录游戏服务器返回:" + m_msgLogin.LoginResult);
            if (m_msgLogin.LoginResult == "True") {
                m_platModel.loginData = m_lgData;
                //服务器验证成功，进入游戏
                if (m_msgLogin.HasRole == "True") { //已经创建角色了
                    _requestRoleLogin(m_msgLogin.CharacterId);
                } else {
                }
            } else {
                _socketSevice.close(null);
                MsgBox.alert(m_msgLogin.ResultMsg, "进入游戏失败");
            }
        }

        private void _requestRoleLogin(int nRoleId) {
            MsgRoleLoginData lgData = new MsgRoleLoginData();
            lgData.UserId = m_msgLogin.UserId;
            lgData.CharacterId = nRoleId;

            sendSocket(SocketCommands.ROLE_LOGIN, lgData);

        }

        /// <summary>
        /// On success the game is re-entered with the returned character first. Then the offline
        /// report is requested and pooled socket messages are resent, before online-report checking
        /// restarts with 6 * 1000.
        /// </summary>
        private void _onRoleLogin(SocketReceivedCommandCell cell) {
            MsgRoleLoginResult msg = cell.getData<MsgRoleLoginResult>();
            if (msg.Result == "True") {
                UnityEngine.MonoBehaviour.print("relogin _onRoleLogin:" + msg.CharacterInfo.NickName);
                this.sendCommand<ReenterGameCommand>(msg.CharacterInfo);
                BattleControl.Instance.requestOfflineReport();
                SocketSevice.Instance.resendPool();

                //开始检测在线战报
                BattleControl.Instance.startCheckOnlineReport(6 * 1000);
            } else {
                //表示角色加载不成功
                MsgBox.alert("角色登录游戏失败", "角色进入游戏失败");
            }
        }
    }
}
