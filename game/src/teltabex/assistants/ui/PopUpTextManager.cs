using System;
using UnityEngine;
using teltabex.assistant.manager;

namespace teltabex.assistants.ui
{
    /// <summary>
    /// Floating toasts: the latest text shows on the label of the root object "PopUpText" (and on the
    /// console, prefixed "[toast] ") for two seconds.
    /// </summary>
    public class PopUpTextManager
    {
        private static PopUpTextManager m_instance;

        private UILabel m_label;
        private WTimer m_timer;

        public static PopUpTextManager getInstance()
        {
            if (m_instance == null)
            {
                m_instance = new PopUpTextManager();
            }
            return m_instance;
        }

        private PopUpTextManager()
        {
            WTimerCallBack cb = new WTimerCallBack();
            cb.onEnd = _onEnd;
            m_timer = new WTimer(2000, 1, false, cb);
        }

        public void add(string text)
        {
            Debug.Log("[toast] " + text);
            if (m_label == null)
            {
                m_label = new GameObject("PopUpText").AddComponent<UILabel>();
            }
            m_label.text = text;
            m_timer.reset();
        }

        private void _onEnd(object objParam)
        {
            if (m_label != null)
            {
                m_label.text = "";
            }
        }
    }
}
