// Stand-in for the UC game SDK plugin (UCGameSdk, UCConfig). It answers through the object "UCCallbackReceiver"
// (method OnUCCallback, JSON {"callbackType", "code", "data"}): init succeeds; sign-in succeeds at once with a
// fresh session id; payment answers unpaid (code -500, the pay screen closed). exitSDK quits, as the SDK's
// exit dialog does on confirm.
using System;
using UnityEngine;

public static class UCGameSdk
{
    static string s_sid = "";

    public static void initSDK(bool debugMode, int logLevel, int cpid, int gameid, int serverid, string servername, bool enablePayHistory, bool enableLogout)
    {
        answer("init", 0, "\"UC SDK initialized\"");
    }

    public static void login(bool enableGuest, string gameName)
    {
        s_sid = "uc-" + Guid.NewGuid().ToString("N");
        answer("login", 0, "\"signed in\"");
    }

    public static string getSid()
    {
        return s_sid;
    }

    public static void createFloatButton()
    {
    }

    public static void showFloatButton(float x, float y, bool visible)
    {
    }

    public static void pay(bool allowContinuousPay, float amount, int serverId, string roleId, string roleName, string grade, string customInfo, string notifyUrl)
    {
        answer("pay", -500, "\"pay screen closed\"");
    }

    public static void submitExtendData(string type, string json)
    {
    }

    public static void exitSDK()
    {
        Application.Quit();
    }

    static void answer(string callbackType, int code, string data)
    {
        SdkCallback.send("UCCallbackReceiver", "OnUCCallback", "{\"callbackType\":\"" + callbackType + "\",\"code\":" + code + ",\"data\":" + data + "}");
    }
}

public static class UCConfig
{
    public static bool debugMode = true;
    public static int logLevel = 0;
    public static int cpid = 0;
    public static int gameid = 0;
    public static int serverid = 0;
    public static string servername = "";
    public static bool enablePayHistory = true;
    public static bool enableLogout = false;
    public static bool logined;
}
