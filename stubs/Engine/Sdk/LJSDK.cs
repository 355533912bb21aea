// Stand-in for the LJ (棱镜) SDK plugin: the members the game calls. Its answers would go to the object
// "LJCallbackReceiver"; the game never asks it to sign in. exit quits, as the SDK's exit dialog does on confirm.
using UnityEngine;

public class LJSDK
{
    static LJSDK s_instance;

    public static LJSDK Instance
    {
        get { return s_instance ?? (s_instance = new LJSDK()); }
    }

    public void exit()
    {
        Application.Quit();
    }

    public void setExtData(string type, string roleId, string roleName, int roleLevel, int zoneId, string zoneName, int roleType, int balance, string vip)
    {
    }
}
