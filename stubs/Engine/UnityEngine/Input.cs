// Stand-in for UnityEngine.Input and KeyCode: the keys held down are fed by the Unity player stand-in or a test.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return s_down.Contains(key);
        }

        // Stand-in only: presses (true) or releases (false) a key.
        public static void setKey(KeyCode key, bool down)
        {
            if (down) s_down.Add(key);
            else s_down.Remove(key);
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }
}
