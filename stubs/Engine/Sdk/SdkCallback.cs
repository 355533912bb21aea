// Stand-in for the native side of the platform SDK plugins: a plugin answers the game by UnitySendMessage to a
// named object, which arrives on a later frame. Here the answers wait for the next frame, then go to the object
// by GameObject.Find(name).SendMessage(method, json).
using System.Collections.Generic;
using UnityEngine;

class SdkCallback : MonoBehaviour
{
    static readonly List<string[]> s_pending = new List<string[]>();
    static SdkCallback s_driver;

    public static void send(string objectName, string method, string json)
    {
        if (s_driver == null) s_driver = new GameObject("SdkCallback").AddComponent<SdkCallback>();
        s_pending.Add(new[] { objectName, method, json });
    }

    void Update()
    {
        string[][] due = s_pending.ToArray();
        s_pending.Clear();
        foreach (string[] m in due) GameObject.Find(m[0]).SendMessage(m[1], m[2]);
    }
}
