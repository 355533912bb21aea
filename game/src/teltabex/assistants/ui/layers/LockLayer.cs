/*
 * Holds one shared set of screen lock keys behind the lazily created Instance. lockScreen adds a
 * key built from the lock type and the caller's key, unlockScreen removes that exact key, and
 * unlockAll empties the set. reset drops the instance, so the next Instance read starts with no
 * keys.
 */
using System.Collections.Generic;

namespace teltabex.assistants.ui.layers
{
    /// <summary>
    /// Keyed screen locks: the screen stays locked while any key is held.
    /// </summary>
    public class LockLayer
    {
        public enum LockType
        {
            COMUNICATION,
        }

        private static LockLayer m_instance;
        private HashSet<string> m_keys = new HashSet<string>();

        public static LockLayer Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new LockLayer();
                }
                return m_instance;
            }
        }

        public void lockScreen(LockType type, string key)
        {
            // For example, COMUNICATION with "chat" stores "COMUNICATION:chat". Locking the same
            // pair twice keeps one entry, so a single unlockScreen releases both, and unlocking a
            // pair that was never added does nothing.
            m_keys.Add(type + ":" + key);
        }

        public void unlockScreen(LockType type, string key)
        {
            m_keys.Remove(type + ":" + key);
        }

        public void unlockAll()
        {
            m_keys.Clear();
        }

        internal static void reset()
        {
            m_instance = null;
        }
    }
}
