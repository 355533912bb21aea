using System;

namespace teltabex.assistant.manager
{
    /// <summary>
    /// Makes timers: repeating ones and one-shot timeouts.
    /// </summary>
    public class WTimerManager
    {
        private static WTimerManager m_instance;

        public static WTimerManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WTimerManager();
                }
                return m_instance;
            }
        }

        public WTimer createTimer(int delay, int repeatCount, bool autoStart, WTimerCallBack callBack)
        {
            return new WTimer(delay, repeatCount, autoStart, callBack);
        }

        /// <summary>
        /// Calls back once with the param after delay ms; dispose the timer to cancel.
        /// </summary>
        public WTimer addTimeout(Action<object> callback, uint delay, object param = null)
        {
            WTimerCallBack callBack = new WTimerCallBack();
            callBack.onEnd = callback;
            WTimer timer = new WTimer((int)delay, 1, false, callBack);
            timer.m_param = param;
            timer.start();
            return timer;
        }
    }
}
