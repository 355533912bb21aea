// Stand-in for UnityEngine.Input and KeyCode: the keys held down are fed by the Unity player stand-in or a test.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        // Each key held down, with the frame in which its press counts.
        static readonly Dictionary<KeyCode, int> s_pressedFrame = new Dictionary<KeyCode, int>();

        // True in the first frame that the key is held.
        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return s_pressedFrame.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        // Stand-in only: presses (true) or releases (false) a key; a press counts from the next frame.
        public static void setKey(KeyCode key, bool down)
        {
            if (!down) s_pressedFrame.Remove(key);
            else if (!s_pressedFrame.ContainsKey(key)) s_pressedFrame[key] = Time.frameCount + 1;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }
}
