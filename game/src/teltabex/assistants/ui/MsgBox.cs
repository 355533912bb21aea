using System;
using System.Collections.Generic;
using UnityEngine;
using teltabex.assistants.ui.comps;
using teltabex.mvc;

namespace teltabex.assistants.ui
{
    /// <summary>
    /// Modal dialogs, one at a time: a dialog asked for while another is open waits for it to close. The
    /// shown dialog is the live view "MsgBoxUI". The callback gets the button (alert: OK 4; ask: OK 2,
    /// cancel 3) and the param.
    /// </summary>
    public static class MsgBox
    {
        internal const int ASK_OK = 2;
        internal const int ASK_CANCEL = 3;
        internal const int ALERT_OK = 4;

        private static Queue<MsgBoxUI> m_queue = new Queue<MsgBoxUI>();
        private static MsgBoxUI m_shown;

        /// <summary>
        /// strExtra is unused (the callers pass it empty).
        /// </summary>
        public static MsgBoxUI alert(string msg, string title, Action<int, object> callback = null, string strExtra = "", object param = null)
        {
            return _open(msg, title, callback, param, false);
        }

        public static MsgBoxUI ask(string msg, string title, Action<int, object> callback = null, string strExtra = "", object param = null)
        {
            return _open(msg, title, callback, param, true);
        }

        private static MsgBoxUI _open(string msg, string title, Action<int, object> callback, object param, bool bAsk)
        {
            GameObject go = new GameObject("MsgBoxUI");
            MsgBoxUI ui = go.AddComponent<MsgBoxUI>();
            go.SetActive(false);
            ui.init(msg, title, callback, param, bAsk);
            m_queue.Enqueue(ui);
            showNext();
            return ui;
        }

        internal static void closed(MsgBoxUI ui)
        {
            if (ui == m_shown)
            {
                m_shown = null;
            }
        }

        internal static void showNext()
        {
            if (m_shown != null || m_queue.Count == 0)
            {
                return;
            }
            m_shown = m_queue.Dequeue();
            MVCCharge.Instance.setView("MsgBoxUI", m_shown);
            Debug.Log("[msgbox] " + m_shown.txtTitle.text + ": " + m_shown.txtMsg.text);
            m_shown.show();
        }

        internal static void reset()
        {
            m_queue.Clear();
            m_shown = null;
        }
    }
}
