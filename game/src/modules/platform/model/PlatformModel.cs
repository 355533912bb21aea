/*
 * Holds the chosen platform in m_currentPlat and routes init, login, exit, payment and extended
 * data to the matching SDK, while the platform result commands call back into this model.
 * initPlatform must run first, because the SDK branches in _doLoginPlat, _exitPlat and
 * submitExtendData match nothing while m_currentPlat is null. Login results are stored and then
 * forwarded to ReloginModel when isRelogin is set, or to LoginModel otherwise. The model also
 * polls Escape every frame and closes the socket when the server sends ACCOUNT_ERROR.
 */
using game.common.commands;
using game.common.consts;
using game.common.model;
using game.modules.loginModule.models;
using game.modules.mainModule.model;
using game.modules.platform.commands;
using game.modules.platform.consts;
using game.service;
using game.service.consts;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using game.utils;
using System.Collections;
using teltabex;
using teltabex.assistant.manager;
using teltabex.assistants.manager;
using teltabex.assistants.ui;
using teltabex.commands;
using teltabex.consts;
using teltabex.consts.command;
using teltabex.consts.window;
using teltabex.mvc;
using teltabex.vo;
using teltabex.widget;

namespace game.modules.platform.model
{
	public class PlatformModel : BradaVikModel
	{
		private int m_nLastCheck = 0;
		
		/// <summary>
		/// Chooses which model receives onPlatLogin: ReloginModel when true and LoginModel when
		/// false.
		/// </summary>
		public bool isRelogin = false;
		
		/// <summary>
		/// Null until initPlatform runs.
		/// </summary>
		private string m_currentPlat = null;
		
		public int platId;
		
		/// <summary>
		/// Session id from the single-argument onPlatLogin; the eight-argument overload leaves it
		/// unchanged.
		/// </summary>
		public string platUserLoginId;
		
		/// <summary>
		/// Must be set before pay is called, because pay reads its pay_back entry.
		/// </summary>
		public Hashtable gameServer;
		
		public MsgLoginData loginData;
		
		private string ljUsername;
		
		private string ljUid;
		
		private string ljChannelid;
		
		private string ljProductcode;
		
		private string ljToken;
		
		private string ljChanneluid;
		
		private string ljChannellabel;
		
		private string ljCustomparams;
		
		private int m_nSpeedUpCnt = 0;
		
		protected override void _initModel()
		{
			base._initModel();
			// Checks Escape every frame, which is the Android back key, so a press shows the
			// platform exit dialog once.
			EnterFrame.Instance.add(new EnterFrame.CallBackDelegate(_loopCheck), null);
			addSocketCallBack(SocketCommands.ACCOUNT_ERROR, new SocketSevice.SocketCallBackDelegate(_onAccountError));
		}
		
		private void _onAccountError(SocketReceivedCommandCell cell)
		{
			// Passes the server's NoticeMsg to the socket close call.
			MsgAccountNoticeResult result = cell.getData<MsgAccountNoticeResult>();
			_socketSevice.close(result.NoticeMsg);
		}

		private void _loopCheck(object objParam)
		{
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			{
				_exitPlat();
			}
		}

		private void _onDecideQuit(int button, object objParams)
		{
			UnityEngine.Time.timeScale = 0.01f;
			m_nSpeedUpCnt = 0;
			UnityEngine.Application.Quit();
		}

		private void _exitPlat()
		{
			if(m_currentPlat == Platform.UC)
			{
				UCGameSdk.exitSDK();
			}
			else if(m_currentPlat == Platform.P360)
			{
				P360Sdk.exitSDK();
			}
			else if(m_currentPlat == Platform.LJ)
			{
				LJSDK.Instance.exit();
			}
		}
		
		public string getCurrentPlatform()
		{
			return m_currentPlat;
		}

		public bool initPlatform()
		{
			// The platform is fixed to UC here, so the UC branch runs, sets platId to 1 and starts
			// SDK init. onPlatformInit then comes from UCInitResultCommand on code 0 instead of
			// being called here.
			m_currentPlat = Platform.UC;
			if (m_currentPlat == Platform.UC)
			{
				platId = 1;
				UCGameSdk.initSDK(UCConfig.debugMode, UCConfig.logLevel, 
					UCConfig.cpid, UCConfig.gameid, UCConfig.serverid, UCConfig.servername, UCConfig.enablePayHistory, UCConfig.enableLogout);
			}
			else if (m_currentPlat == Platform.DEV)
			{
				platId = 0;
				// Returns false only for DEV, where no init runs; the other branches return true.
				return false;
			}
			else
			{
				platId = 0;
				onPlatformInit();
			}
			return true;
		}

		public void loginPlat()
		{
			sendCommand<ShowLoadingCommand>(new LoadingVO(0f, 1f, "loginPlat", "loginPlat", LoadingType.COVER, null));
			// The SDK login is issued from a frame callback after the loading cover is requested,
			// not inside this call.
			EnterFrame.Instance.add(new EnterFrame.CallBackDelegate(_doLoginPlat), null);
		}
		
		private void _doLoginPlat(object objParam)
		{
			// Unregisters itself first so the login is issued on a single frame.
			EnterFrame.Instance.remove(new EnterFrame.CallBackDelegate(_doLoginPlat));
			if (m_currentPlat == Platform.UC)
			{
				UCGameSdk.login(false, "古灵精挂");
			}
			else if(m_currentPlat == Platform.P360)
			{
				P360Sdk.doLogin();
			}
		}

		public void onPlatformInit()
		{
			if (m_currentPlat == Platform.UC)
			{
				UCGameSdk.createFloatButton();
			}
			NGUIDebug.Log(new object[]{
				"平台初始化完毕"
			});
			// Both the direct call from initPlatform and the UC init command end here, so
			// LoginModel is told in either case.
			mvcCharge.fetchModel<LoginModel>().onPlatformInit();
		}
		
		public void onPlatLogin(string sid)
		{
			platUserLoginId = sid;
			if (isRelogin)
			{
				mvcCharge.fetchModel<game.modules.mainModule.model.ReloginModel>().onPlatLogin();
			}
			else
			{
				mvcCharge.fetchModel<LoginModel>().onPlatLogin();
			}
		}
		
		public void onPlatLogin(string username, string uid, string channelid, string productcode, string token, string channeluid, string customparams, string channellabel)
		{
			// Unlike the single-argument overload, this one sends ShowLoadingCommand with null
			// before storing the values.
			sendCommand<ShowLoadingCommand>(null);
			ljUsername = username;
			ljUid = uid;
			ljChannelid = channelid;
			ljProductcode = productcode;
			ljToken = token;
			ljChanneluid = channeluid;
			ljChannellabel = channellabel;
			ljCustomparams = customparams;
			if (isRelogin)
			{
				mvcCharge.fetchModel<ReloginModel>().onPlatLogin();
			}
			else
			{
				mvcCharge.fetchModel<LoginModel>().onPlatLogin();
			}
		}
		
		public void onExitPlatLoginUI()
		{
		}
		
		public void onPlatLoginFailed()
		{
			sendCommand<ShowLoadingCommand>(null);
		}

		public void pay(float cost, string desc = "")
		{
			NGUIDebug.Log(new object[]{
				"请求支付:cost:" + cost + " ,customInfo:" + desc
			});
			// Always goes through UCGameSdk, whatever m_currentPlat holds. The pay_back value is
			// concatenated with string.Empty to pass it as a string, so a null entry becomes an
			// empty string.
			UCGameSdk.pay(false, cost, 0, string.Empty, string.Empty, "0", desc, 
				this.gameServer["pay_back"] + string.Empty);
		}
		
		public void payBack()
		{
			MsgBox.alert("支付成功，元宝到账可能会有延迟，请稍后注意账号元宝数量变化，谢谢！", "支付完成", null, string.Empty, null);
		}
		
		public void submitExtendData(JsonData json)
		{
			// UC gets the whole JSON as text under loginGameRole. LJ reads zoneId as an int plus
			// zoneName, roleId and roleName, and adds a fixed type of 1, a balance of 0 and a
			// constant vip string; other platforms send nothing.
			if(m_currentPlat == Platform.UC)
			{
				string jsonstr = json.ToJson();
				UCGameSdk.submitExtendData("loginGameRole", jsonstr);
				return;
			}
			else if(m_currentPlat == Platform.LJ)
			{
				int zoneId = (int)json["zoneId"];
				string zoneName = json["zoneName"].ToString();
				int type = 1;
				int balance = 0;
				string vip = "gulingjinggua";
				string userId = json["roleId"].ToString();
				string roleName = json["roleName"].ToString();
				LJSDK.Instance.setExtData("enterServer", userId, roleName, 
				                          0, zoneId, zoneName, type, balance, vip);
			}
		}
	}
}
