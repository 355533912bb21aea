/*
 * Drives the login sequence from server choice to entering the game. requestLogin stores the
 * account and the selected server, then asks ConfigModel to load the database config. onDBReady
 * either connects directly on DEV or logs into the platform first, and the platform callback
 * onPlatLogin then connects. The socket connected callback doLogin sends the account login;
 * _onLogin saves the account and either logs the existing role in or asks for role creation.
 * _onCreateRole and _onRoleLogin finish with EnterGameCommand, and each step reads fields filled
 * by the step before it.
 */
using game.common.commands;
using game.common.model;
using game.common.vo;
using game.modules.config.models;
using game.modules.loginModule.commands;
using game.modules.mainModule.commands;
using game.modules.platform.consts;
using game.modules.platform.model;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using LitJson;
using UnityEngine;
using teltabex.assistants.ui;
using teltabex.vo;
using System.Collections;

namespace game.modules.loginModule.models
{
    /// <summary>
    /// 登录模块数据
    /// </summary>
    public class LoginModel : BradaVikModel
    {
        /// <summary>
        /// Account login result; its UserId is reused by role creation and role login, so both need
        /// _onLogin to have run first.
        /// </summary>
        private MsgLoginResult m_msgLogin;
        /// <summary>
        /// Request built in doLogin and kept so _onLogin can save the account name and pass the
        /// request to PlatformModel.
        /// </summary>
        private MsgLoginData m_lgData;
        /// <summary>
        /// Role id taken from either the login result or the create-role result; _requestRoleLogin
        /// sends it.
        /// </summary>
        private int m_nRoleId;
        private string login_name;
        private string login_pasw;
        private PlatformModel m_platModel;
        /// <summary>
        /// Server table reference taken in requestLogin; the ip, port, id and name read later come
        /// from it, so reassigning serverForLogin afterwards does not change it.
        /// </summary>
        private Hashtable m_objServer;

        private Hashtable m_serverForLogin;
        public Hashtable serverForLogin
        {
            get { return m_serverForLogin; }
            // Setting it notifies bindings under the key "serverForLogin", which the login window
            // uses to show the server name.
            set
            {
                m_serverForLogin = value;
                updateBinding("serverForLogin");
            }
        }


        protected override void _initModel()
        {
            base._initModel();
            m_platModel = mvcCharge.fetchModel<PlatformModel>();
            addSocketCallBack(SocketCommands.LOGIN, _onLogin);
            addSocketCallBack(SocketCommands.CREATE_ROLE, _onCreateRole);
            addSocketCallBack(SocketCommands.ROLE_LOGIN, _onRoleLogin);
            // doLogin runs whenever the socket service reports a connection attempt, whether it
            // succeeded or failed.
            SocketSevice.Instance.setConnectedCallBack(doLogin);
            m_platModel.initPlatform();
        }

        /// <summary>
        /// 请求登录
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pass"></param>
        public void requestLogin( string name, string pass)
        {
            login_name = name;
            login_pasw = pass;
            m_objServer = serverForLogin;
            // Nothing is sent to the game server here; connecting happens later through
            // connectServer.
            bool isDev = m_platModel.getCurrentPlatform() == Platform.DEV;

            //获取DB文件
            this.mvcCharge.fetchModel<ConfigModel>().loadDBConfig(m_objServer, isDev);
        }
        public void onPlatformInit()
        {
            //暂时决定此方法不做任何事情
        }
        public void onDBReady()
        {
            NGUIDebug.Log(System.DateTime.Now.ToLocalTime() + " LoginModel 数据库准备完毕");

            // DEV skips platform login and connects at once; other platforms connect from
            // onPlatLogin.
            if (m_platModel.getCurrentPlatform() == Platform.DEV)
            {
                connectServer();
            }
            else
            {
                m_platModel.loginPlat();
            }

        }
        public void onPlatLogin()
        {
            NGUIDebug.Log("平台登录返回");
            connectServer();
        }

        public void connectServer()
        {
            this.sendCommand<ShowLoadingCommand>(new LoadingVO(0.0f, 1.0f, "loginConnectServer"));
            // The loading indicator shown here stays up until doLogin or _onLogin closes it. Port
            // is read as text and parsed, so a non-numeric port makes int.Parse throw.
            game.service.socket.SocketSevice.Instance.connect(m_objServer["ip"] + string.Empty, int.Parse(m_objServer["port"] + string.Empty));
        }

        /// <summary>
        /// 发送服务器登录
        /// </summary>
        private void doLogin(bool beSuccessed)
        {
            NGUIDebug.Log("与游戏服务链接完毕" + beSuccessed);
            if (beSuccessed)
            {
                this.sendCommand<ShowLoadingCommand>(new LoadingVO(0.0f, 1.0f, "doLogin"));
                m_lgData = new MsgLoginData();
                m_lgData.UserAccount = login_name;
                m_lgData.UserPassWord = login_pasw;
                // Outside DEV, the platform user login id goes into both the UC and 360 token
                // fields, together with the platform id.
                if (m_platModel.getCurrentPlatform() != Platform.DEV)
                {
                    m_lgData.PlatformId = m_platModel.platId;
                    m_lgData.UCPlatform = new StrucPlatformUC();
                    m_lgData.UCPlatform.Sid = m_platModel.platUserLoginId;
                    m_lgData.Platform360 = new StrucPlatform360();
                    m_lgData.Platform360.Access_token = m_platModel.platUserLoginId;
                }
                NGUIDebug.Log("发送登录游戏逻辑服务器:" + login_name);
                sendSocket(SocketCommands.LOGIN, m_lgData);
            }
            else
            {
                // The socket service has told of the failure; the loading shown by connectServer goes.
                this.sendCommand<ShowLoadingCommand>();
            }
        }

        /// <summary>
        /// 服务器登录返回
        /// </summary>
        /// <param name="cell"></param>
        private void _onLogin(SocketReceivedCommandCell cell)
        {
            // ShowLoadingCommand without a parameter closes the loading indicator shown before the
            // request.
            this.sendCommand<ShowLoadingCommand>();
            m_msgLogin = cell.getData<MsgLoginResult>();
            NGUIDebug.Log("登录游戏服务器返回:" + m_msgLogin.LoginResult);
            // The server reports its flags as text, so success is tested by comparing with the
            // string "True".
            if (m_msgLogin.LoginResult == "True")
            {
                //保存账号
                // The password is not kept on the device; one kept by an earlier login is cleared.
                PlayerPrefs.SetString("userName", m_lgData.UserAccount);
                PlayerPrefs.SetString("passwords", string.Empty);
                // lastServer is read back by getDefaultServer on the next launch.
                PlayerPrefs.SetString("lastServer", m_objServer["id"].ToString());
                PlayerPrefs.Save();
                m_platModel.gameServer = m_objServer;
                m_platModel.loginData = m_lgData;
                if (m_msgLogin.HasRole == "True")
                {

                    m_nRoleId = m_msgLogin.CharacterId;
                    _requestRoleLogin();
                }
                else
                {
                    sendCommand<ShowCreateRoleCommand>(m_msgLogin);//请求创建角色
                }
            }
            else
            {
                // On failure the socket is closed, so a later attempt must connect again, which
                // brings doLogin back through the connected callback.
                _socketSevice.close();
                MsgBox.alert(m_msgLogin.ResultMsg, "登录失败！");
            }
        }
        /// <summary>
        ///  请求创建角色
        /// </summary>
        /// <param name="id"> id=profession </param>
        public void requestCreateRole(int id, string strName, int nSex)
        {
            MsgNewPlayerData mpd = new MsgNewPlayerData();
            mpd.UserId = m_msgLogin.UserId;
            mpd.Profession = id;
            mpd.NickName = strName;
            mpd.Sex = nSex;
            // Scans every role template and keeps the id of the last one whose sex and profession
            // match; if none matches, Figure keeps its default value.
            var roles = mvcCharge.fetchModel<CRoleDBModel>().getCollection();
            foreach (var item in roles)
            {
                CRoleVO vo = (CRoleVO)item.Value;
                if (vo.sex == nSex && vo.profession == id)
                {
                    mpd.Figure = vo.id;

                }
            }
            sendSocket(SocketCommands.CREATE_ROLE, mpd);
        }
        /// <summary>
        /// 创建角色返回
        /// </summary>
        private void _onCreateRole(SocketReceivedCommandCell cell)
        {
            MsgNewPlayerResult mpr = cell.getData<MsgNewPlayerResult>();
            if (mpr.Result == "True")
            {
                m_nRoleId = mpr.CharacterId;
                _requestRoleLogin();
            }
            else
            {
                MsgBox.alert(mpr.Message, "创建角色失败");
            }
        }
        /// <summary>
        /// 请求角色登录
        /// </summary>
        private void _requestRoleLogin()
        {
            this.sendCommand<ShowLoadingCommand>(new LoadingVO(0.0f, 1.0f, "_requestRoleLogin"));
            MsgRoleLoginData rd = new MsgRoleLoginData();
            rd.UserId = m_msgLogin.UserId;
            rd.CharacterId = m_nRoleId;
            sendSocket(SocketCommands.ROLE_LOGIN, rd);
        }
        /// <summary>
        /// 角色登录返回
        /// </summary>
        /// <param name="cell"></param>
        private void _onRoleLogin(SocketReceivedCommandCell cell)
        {
            this.sendCommand<ShowLoadingCommand>();
            MsgRoleLoginResult mr = cell.getData<MsgRoleLoginResult>();
            if (mr.Result == "True")
            {
                print("_onRoleLogin:" + mr.CharacterInfo.NickName);

                // Role data sent to the platform model: level and id as strings, zone id fixed at
                // 0 and the zone name taken from the chosen server.
                JsonData jd = new JsonData();
                jd["roleLevel"] = mr.CharacterInfo.Level + string.Empty;
                jd["roleId"] = mr.CharacterInfo.CharacterId + string.Empty;
                jd["roleName"] = mr.CharacterInfo.NickName;
                jd["zoneId"] = 0;
                jd["zoneName"] = m_objServer["name"] + string.Empty;
                mvcCharge.fetchModel<PlatformModel>().submitExtendData(jd);

                this.sendCommand<EnterGameCommand>(mr.CharacterInfo);
            }
            else
            {
                _socketSevice.close();
                MsgBox.alert("角色登录游戏失败", "角色进入游戏失败");
            }
        }
        /// <summary>
        /// 获取上次本地保存的服务器
        /// </summary>
        /// <returns></returns>
        public int getDefaultServer()
        {
            // Defaults to "1" when no server has been saved; a stored non-numeric value would make
            // int.Parse throw.
            return int.Parse(PlayerPrefs.GetString("lastServer", "1"));
        }


        public override void dispose()
        {
            NGUIDebug.Log("释放资源LoginModel dispose");
            removeSocketCallBack(SocketCommands.ROLE_LOGIN, _onRoleLogin);
            removeSocketCallBack(SocketCommands.LOGIN, _onLogin);
            removeSocketCallBack(SocketCommands.CREATE_ROLE, _onCreateRole);
            // Clearing the connected callback stops a later connection from calling doLogin on a
            // disposed model.
            SocketSevice.Instance.setConnectedCallBack(null);
            m_platModel = null;
            base.dispose();
        }
    }
}
