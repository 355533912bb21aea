using UnityEngine;
using teltabex.assistants.manager;

namespace teltabex.assistant.manager
{
    /// <summary>
    /// Ticks every delay ms, checked once a frame. repeatCount 0 ticks until stopped; otherwise onEnd
    /// follows the last of repeatCount ticks and the timer stops. autoStart starts it at once.
    /// </summary>
    public class WTimer
    {
        internal int m_delay;
        private int m_repeatCount;
        private int m_count;
        private bool m_running;
        private float m_nextTime;
        private WTimerCallBack m_callBack;
        internal object m_param;

        public WTimer(int delay, int repeatCount, bool autoStart, WTimerCallBack callBack)
        {
            m_delay = delay;
            m_repeatCount = repeatCount;
            m_callBack = callBack;
            if (autoStart)
            {
                start();
            }
        }

        public int delay
        {
            get { return m_delay; }
        }

        public bool running
        {
            get { return m_running; }
        }

        /// <summary>
        /// Goes on from the ticks already counted; after the end it starts again from zero.
        /// </summary>
        public void start()
        {
            if (m_repeatCount > 0 && m_count >= m_repeatCount)
            {
                m_count = 0;
            }
            m_nextTime = Time.realtimeSinceStartup + m_delay / 1000f;
            m_running = true;
            EnterFrame.Instance.add(_onFrame);
        }

        public void stop()
        {
            m_running = false;
            EnterFrame.Instance.remove(_onFrame);
        }

        /// <summary>
        /// Starts again from zero ticks.
        /// </summary>
        public void reset()
        {
            m_count = 0;
            start();
        }

        public void dispose()
        {
            stop();
            m_callBack = null;
        }

        private void _onFrame(object objParam)
        {
            if (Time.realtimeSinceStartup < m_nextTime)
            {
                return;
            }
            m_nextTime += m_delay / 1000f;
            m_count++;
            WTimerCallBack callBack = m_callBack;
            if (callBack != null && callBack.onRunning != null)
            {
                callBack.onRunning(m_param);
            }
            if (m_repeatCount > 0 && m_count >= m_repeatCount && m_running)
            {
                stop();
                if (callBack != null && callBack.onEnd != null)
                {
                    callBack.onEnd(m_param);
                }
            }
        }
    }
}
