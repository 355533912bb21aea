using System;
using UnityEngine;

namespace teltabex.assistants.ui.comps
{
    /// <summary>
    /// A WList that places its items: in a line, gap apart (vertical: along y), or where a callback says
    /// for each index. itemOffsetX/Y is the place of the first item.
    /// </summary>
    public class WDynamicList : WList
    {
        public float itemOffsetX;
        public float itemOffsetY;

        private int m_gap;
        private bool m_vertical;
        private Func<int, Vector2> m_arrange;

        public void setArrangeMethod(int gap, bool vertical)
        {
            m_gap = gap;
            m_vertical = vertical;
            m_arrange = null;
        }

        public void setArrangeMethod(Func<int, Vector2> arrange)
        {
            m_arrange = arrange;
        }

        protected override void _arrange(WListItem item, int i)
        {
            if (m_arrange != null)
            {
                Vector2 v = m_arrange(i);
                item.x = v.x;
                item.y = v.y;
            }
            else if (m_vertical)
            {
                item.x = itemOffsetX;
                item.y = itemOffsetY + i * m_gap;
            }
            else
            {
                item.x = itemOffsetX + i * m_gap;
                item.y = itemOffsetY;
            }
        }
    }
}
