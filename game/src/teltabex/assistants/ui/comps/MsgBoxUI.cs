using System;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;

namespace teltabex.assistants.ui.comps
{
    /// <summary>
    /// The dialog of MsgBox: title, text, OK and (ask only) cancel. A button closes it, calls back with
    /// the button's id and the param, then lets the next dialog show.
    /// </summary>
    public class MsgBoxUI : WWindow
    {
        public UILabel txtTitle;
        public UILabel txtMsg;
        public WButton bnOK;
        public WButton bnCancel;

        private Action<int, object> m_callback;
        private object m_param;
        private bool m_bAsk;

        internal void init(string msg, string title, Action<int, object> callback, object param, bool bAsk)
        {
            txtMsg.text = msg;
            txtTitle.text = title;
            m_callback = callback;
            m_param = param;
            m_bAsk = bAsk;
            bnCancel.visible = bAsk;
        }

        /// <summary>
        /// The text of the OK button.
        /// </summary>
        public void setOKLabel(string label)
        {
            bnOK.getChildComponentByName<UILabel>("Label").text = label;
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "bnOK":
                    _close(m_bAsk ? MsgBox.ASK_OK : MsgBox.ALERT_OK);
                    break;
                case "bnCancel":
                    _close(MsgBox.ASK_CANCEL);
                    break;
            }
        }

        private void _close(int button)
        {
            dispose();
            if (m_callback != null)
            {
                m_callback(button, m_param);
            }
            MsgBox.showNext();
        }

        public override void dispose()
        {
            MsgBox.closed(this);
            base.dispose();
        }
    }
}
