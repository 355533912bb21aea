/*
 * Parents display objects under one shared root GameObject named "TopLayer", reached through the
 * lazily created Instance. The root is made only on the first add, and both add overloads end in
 * the GameObject one.
 */
using UnityEngine;
using teltabex.display;

namespace teltabex.assistants.ui.layers
{
    /// <summary>
    /// The layer above the ordinary windows: the root object "TopLayer".
    /// </summary>
    public class TopLayer
    {
        private static TopLayer m_instance;
        private GameObject m_root;

        public static TopLayer Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new TopLayer();
                }
                return m_instance;
            }
        }

        public void add(DisplayObject child)
        {
            add(child.gameObject);
        }

        public void add(GameObject child)
        {
            // Unity's == reports a destroyed root as null, so after the root is destroyed the next
            // add makes a new one.
            if (m_root == null)
            {
                m_root = new GameObject("TopLayer");
            }
            // worldPositionStays false keeps the child's local position, rotation and scale, now
            // measured from the root.
            child.transform.SetParent(m_root.transform, false);
        }
    }
}
