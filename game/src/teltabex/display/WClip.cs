/*
 * Holds a clip name, a vertical offset and a list of frame actions. WMovieClip calls enterFrame
 * each time its shown frame changes, which runs every action registered for that frame in the
 * order added and passes the clip itself to each callback.
 */
using System;
using System.Collections.Generic;

namespace teltabex.display
{
    /// <summary>
    /// The clip a WMovieClip plays, with the actions called when it reaches a frame.
    /// </summary>
    public class WClip
    {
        private class FrameAction
        {
            public int frame;
            public Action<object> callback;
            public bool once;
        }

        public string name;
        public float offsetY;
        private List<FrameAction> m_actions = new List<FrameAction>();

        public WClip(string name)
        {
            this.name = name;
        }

        public void addFrameAction(int frame, Action<object> callback, bool once)
        {
            FrameAction action = new FrameAction();
            action.frame = frame;
            action.callback = callback;
            action.once = once;
            m_actions.Add(action);
        }

        internal void enterFrame(int frame)
        {
            // Loops over a copy, so callbacks may add or remove actions without breaking the loop.
            // An action added during the pass first runs on a later matching frame.
            foreach (FrameAction action in m_actions.ToArray())
            {
                if (action.frame != frame)
                {
                    continue;
                }
                if (action.once)
                {
                    // A once action is removed before its callback runs, so it never runs again,
                    // even if that callback throws.
                    m_actions.Remove(action);
                }
                action.callback(this);
            }
        }
    }
}
