/*
 * Login screen that prefills the saved user name and password, picks a default server and forwards
 * the login request to LoginModel. The server label follows LoginModel.serverForLogin through a
 * data binding added in Awake and removed in dispose, so a choice made in the server list window
 * shows here too. show takes the server list for the current platform and selects the saved last
 * server, falling back to the first entry.
 */
using System.Collections;
using game.common.utils;
using game.modules.config.models;
using game.modules.loginModule.commands;
using game.modules.loginModule.models;
using game.modules.platform.consts;
using game.modules.platform.model;
using UnityEngine;
using teltabex.display;
using teltabex.assistants.ui;
using teltabex.components;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;

/// <summary>
/// 登录窗口
/// </summary>
namespace game.modules.loginModule.views
{
    public class LoginWindow : WWindow
    {
        LoginModel loginModel;
        public UILabel txtName;
        public UILabel txtServer;
        public UIInput  txtPass;
        public UISprite spTest,spPublish;
        public WButton bnOK;
        private ArrayList m_arServers;
        public UILabel txtVer;
        public UILabel txtLog;

        protected override void Awake()
        {
            base.Awake();
            txtName.text = PlayerPrefs.GetString("userName");
            txtPass.value = PlayerPrefs.GetString("passwords");
            loginModel = mvcCharge.fetchModel<LoginModel>();
            // The binding exists before show assigns serverForLogin, so the label is filled on
            // that first assignment.
            loginModel.addDataBinding(_onSetServerForLogin, "serverForLogin");

        }

        public override void show(object param = null)
        {
            base.show(param);
            ConfigModel config = mvcCharge.fetchModel<ConfigModel>();
            PlatformModel pm = mvcCharge.fetchModel<PlatformModel>();
            string currentPlat = pm.getCurrentPlatform();
            if (currentPlat == Platform.DEV)
            {
                spPublish.gameObject.SetActive(false);
                spTest.gameObject.SetActive(true);
                m_arServers = config.servers;
            }
            else
            {
                spPublish.gameObject.SetActive(true);
                spTest.gameObject.SetActive(false);
            }
            m_arServers = config.getServers(currentPlat);
            int serverId = loginModel.getDefaultServer();
            // Falls back to the first server when no entry's id matches the saved one; an empty
            // list would make this index throw.
            Hashtable defaultServer = (Hashtable)m_arServers[0];
            for (int i = 0; i < m_arServers.Count; ++i)
            {
                // Ids are compared as parsed integers, so a saved 3 matches a table whose id is
                // stored as 3 or as "3".
                if (int.Parse((m_arServers[i] as Hashtable)["id"] + string.Empty) == serverId)
                {
                    defaultServer = (m_arServers[i] as Hashtable);
                    break;
                }
            }

            loginModel.serverForLogin = defaultServer;

            txtVer.text = "当前版本:" + config.version;
        }

        private void _onSetServerForLogin(object objData)
        {
            txtServer.text = loginModel.serverForLogin["name"] + string.Empty;  
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "bnOK":
                    // Passes only the name and password; LoginModel uses the server already set in
                    // serverForLogin.
                    loginModel.requestLogin(txtName.text, txtPass.value);
                    break;
                case "bnSelectServer":
                    sendCommand<OpenWindowCommand>(new WindowVO("LoginServerListWindow", m_arServers));
                    break;

            }
        }

        //释放资源
        public override void dispose()
        {
            // The binding is removed before the model reference is dropped, so the model no longer
            // calls back into this window.
            loginModel.removeDataBinding(_onSetServerForLogin, "serverForLogin");
            loginModel = null;
            base.dispose();
        }


    }
}
