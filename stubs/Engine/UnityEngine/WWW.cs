// Stand-in for UnityEngine.WWW: only EscapeURL, a pure function, safe on any thread.
using System;

namespace UnityEngine
{
    public class WWW
    {
        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }
    }
}
