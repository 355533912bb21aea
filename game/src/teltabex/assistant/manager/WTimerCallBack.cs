using System;

namespace teltabex.assistant.manager
{
    /// <summary>
    /// What a WTimer calls: onRunning on every tick, onEnd when its ticks are used up.
    /// </summary>
    public class WTimerCallBack
    {
        public Action<object> onRunning;
        public Action<object> onEnd;
    }
}
