using System.Collections.Generic;
using UnityEngine;

namespace teltabex.assistants.manager
{
    /// <summary>
    /// Callbacks called once a frame, on the main thread, with the param given to add. add and remove may
    /// be called from any thread and from inside a callback: a callback removed during a frame is not
    /// called after that, one added during a frame is first called on the next.
    /// </summary>
    public class EnterFrame
    {
        public delegate void CallBackDelegate(object objParam);

        private class Entry
        {
            public CallBackDelegate callback;
            public object param;
            public bool removed;
        }

        private static EnterFrame m_instance;
        private static readonly object m_lockInstance = new object();

        private List<Entry> m_entries = new List<Entry>();
        private GameObject m_driver;

        public static EnterFrame Instance
        {
            get
            {
                lock (m_lockInstance)
                {
                    if (m_instance == null)
                    {
                        m_instance = new EnterFrame();
                    }
                    return m_instance;
                }
            }
        }

        /// <summary>
        /// A callback already added keeps its place and takes the new param.
        /// </summary>
        public void add(CallBackDelegate callback, object param = null)
        {
            lock (m_entries)
            {
                if (m_driver == null)
                {
                    m_driver = new GameObject("EnterFrame");
                    m_driver.AddComponent<EnterFrameDriver>().owner = this;
                }
                foreach (Entry entry in m_entries)
                {
                    if (entry.callback == callback)
                    {
                        entry.param = param;
                        return;
                    }
                }
                Entry added = new Entry();
                added.callback = callback;
                added.param = param;
                m_entries.Add(added);
            }
        }

        public void remove(CallBackDelegate callback)
        {
            lock (m_entries)
            {
                for (int i = m_entries.Count - 1; i >= 0; i--)
                {
                    if (m_entries[i].callback == callback)
                    {
                        m_entries[i].removed = true;
                        m_entries.RemoveAt(i);
                    }
                }
            }
        }

        internal void run()
        {
            Entry[] entries;
            lock (m_entries)
            {
                entries = m_entries.ToArray();
            }
            foreach (Entry entry in entries)
            {
                if (entry.removed)
                {
                    continue;
                }
                // One failing callback is logged and does not keep the others from their frame.
                try
                {
                    entry.callback(entry.param);
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal static void reset()
        {
            lock (m_lockInstance)
            {
                if (m_instance != null)
                {
                    lock (m_instance.m_entries)
                    {
                        foreach (Entry entry in m_instance.m_entries)
                        {
                            entry.removed = true;
                        }
                    }
                    if (m_instance.m_driver != null)
                    {
                        Object.Destroy(m_instance.m_driver);
                    }
                }
                m_instance = null;
            }
        }
    }
}
