// Stand-in for UnityEngine.Transform: the object tree with local position, scale and rotation.
// Find("a/b/c") makes a child that was never made blank on first lookup, so it never returns null.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each transform keeps its parent and its children in a list; SetParent moves the object
    /// between a parent's child list and the engine's list of roots, then calls awakeTree on it.
    /// </summary>
    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 localEulerAngles { get; set; }


        public Transform parent
        {
            get { return m_parent; }
        }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        // No world space here: the local values stay either way.
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, m_parent)) return;
            GameObject go = gameObject;
            if (!ReferenceEquals(m_parent, null)) m_parent.m_children.Remove(this);
            else EngineLoop.s_roots.Remove(go);
            m_parent = parent;
            if (!ReferenceEquals(parent, null)) parent.m_children.Add(this);
            else EngineLoop.s_roots.Add(go);
            go.awakeTree();
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                GameObject child = t.findChild(part);
                if (ReferenceEquals(child, null))
                {
                    child = new GameObject(part);
                    child.m_placeholder = true;
                    child.transform.SetParent(t, false);
                }
                t = child.transform;
            }
            return t;
        }

        internal GameObject findChild(string name)
        {
            foreach (Transform c in m_children)
            {
                if (c.gameObject.m_name == name) return c.gameObject;
            }
            return null;
        }
    }
}
