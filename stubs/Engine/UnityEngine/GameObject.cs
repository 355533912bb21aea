// Stand-in for UnityEngine.GameObject: components, active state, SendMessage and Find, with the
// prefab stand-in (no prefabs are written): AddComponent gives each null public field of a component
// or GameObject type a child named after the field, and objects made blank on lookup (Transform.Find,
// GameObject.Find) hand out, on GetComponent, the component asked of them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_placeholder;  // made blank on a lookup
        bool m_destroying;
        readonly Transform m_transform;

        static readonly List<Type> s_filling = new List<Type>();
        const int MaxPrefabDepth = 8;

        public GameObject(string name)
        {
            m_name = name;
            m_transform = new Transform();
            attach(m_transform);
            EngineLoop.s_roots.Add(this);
        }

        public Transform transform { get { return m_transform; } }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_activeSelf) return false;
                Transform p = m_transform.m_parent;
                return ReferenceEquals(p, null) || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            // No OnEnable or OnDisable runs in this stub, and activating runs Awake only, while
            // Unity also calls OnEnable and OnDisable.
            if (value) awakeTree();
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component c = findComponent(type);
            // On a blank object made by a lookup, a missing concrete component is added and
            // returned, while Unity's GetComponent returns null when none is attached.
            if (!ReferenceEquals(c, null) || !m_placeholder || type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return c;
            c = AddComponent(type);
            // A tween held by a prefab waits for Play.
            UITweener tween = c as UITweener;
            if (!ReferenceEquals(tween, null)) tween.enabled = false;
            return c;
        }

        internal Component findComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in m_components)
            {
                if (c is T) found.Add((T)(object)c);
            }
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            collect(found, includeInactive);
            return found.ToArray();
        }

        void collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents<T>());
            foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.collect(found, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched too in this stub, while Unity's GetComponentInParent,
            // called without includeInactive, skips components on inactive objects.
            for (Transform t = m_transform; !ReferenceEquals(t, null); t = t.m_parent)
            {
                T[] found = t.gameObject.GetComponents<T>();
                if (found.Length > 0) return found[0];
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            attach(c);
            fillPrefabFields(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (!ReferenceEquals(mb, null) && !mb.m_destroyed && activeInHierarchy)
            {
                mb.m_awoken = true;
                EngineLoop.call(mb, "Awake", null);
            }
            return c;
        }

        internal void attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (!ReferenceEquals(mb, null)) EngineLoop.s_behaviours.Add(mb);
        }

        // What the prefab would hold: a child per null public field of a component or GameObject type,
        // named after the field. It stops at a type already being filled above and at depth 8.
        static void fillPrefabFields(Component c)
        {
            if (s_filling.Count >= MaxPrefabDepth) return;
            s_filling.Add(c.GetType());
            try
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    Type type = f.FieldType;
                    bool isObject = type == typeof(GameObject);
                    if (f.IsInitOnly || !ReferenceEquals(f.GetValue(c), null)) continue;
                    if (!isObject && (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || s_filling.Contains(type))) continue;
                    GameObject child = c.transform.findChild(f.Name);
                    if (ReferenceEquals(child, null))
                    {
                        child = new GameObject(f.Name);
                        child.transform.SetParent(c.transform, false);
                    }
                    object value = child;
                    if (!isObject) value = child.findComponent(type) ?? child.AddComponent(type);
                    f.SetValue(c, value);
                }
            }
            finally
            {
                s_filling.RemoveAt(s_filling.Count - 1);
            }
        }

        // Awake for the behaviours that have not had it, once the object is active in the hierarchy.
        internal void awakeTree()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (ReferenceEquals(mb, null) || mb.m_awoken || mb.m_destroyed) continue;
                mb.m_awoken = true;
                EngineLoop.call(mb, "Awake", null);
            }
            foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.awakeTree();
        }

        // Calls the named method (any access, no parameter or one) on every behaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (Component c in m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && !mb.m_destroyed) EngineLoop.call(mb, methodName, value);
            }
        }

        // Depth first over every live object; one never made is made blank as a root.
        public static GameObject Find(string name)
        {
            foreach (GameObject root in EngineLoop.s_roots.ToArray())
            {
                GameObject found = root.search(name);
                if (!ReferenceEquals(found, null)) return found;
            }
            // Unity's GameObject.Find returns null when no active object has the name, while this
            // stub makes a blank root instead.
            var blank = new GameObject(name);
            blank.m_placeholder = true;
            return blank;
        }

        GameObject search(string name)
        {
            if (!m_activeSelf) return null;
            if (m_name == name) return this;
            foreach (Transform child in m_transform.m_children.ToArray())
            {
                GameObject found = child.gameObject.search(name);
                if (!ReferenceEquals(found, null)) return found;
            }
            return null;
        }

        internal override void destroy()
        {
            if (m_destroyed || m_destroying) return;
            m_destroying = true;
            foreach (Component c in m_components.ToArray())
            {
                if (!(c is Transform)) c.destroy();
            }
            foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.destroy();
            Transform p = m_transform.m_parent;
            if (!ReferenceEquals(p, null)) p.m_children.Remove(m_transform);
            else EngineLoop.s_roots.Remove(this);
            m_transform.m_parent = null;
            m_transform.m_destroyed = true;
            m_destroyed = true;
        }
    }
}
