// Stand-in for UnityEngine.Object: the base of everything the engine keeps, with Unity's "fake null"
// (a destroyed object compares equal to null), Destroy and Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal string m_name = "";
        internal bool m_destroyed;

        public string name
        {
            get { Component c = this as Component; return !ReferenceEquals(c, null) ? c.gameObject.m_name : m_name; }
            set { Component c = this as Component; if (!ReferenceEquals(c, null)) c.gameObject.m_name = value; else m_name = value; }
        }

        // Destroyed at once (Unity waits for the end of the frame); OnDestroy runs on every behaviour.
        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) obj.destroy();
        }

        public static void DestroyImmediate(Object obj)
        {
            Destroy(obj);
        }

        internal virtual void destroy()
        {
            m_destroyed = true;
        }

        // A copy of the whole object tree, as a new root: public and [SerializeField] fields are copied,
        // references into the copied tree point at the copies; Awake runs on the copies.
        public static Object Instantiate(Object original)
        {
            Component comp = original as Component;
            GameObject src = !ReferenceEquals(comp, null) ? comp.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject root = cloneTree(src, null, map);
            root.m_name = src.m_name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform)) copyFields(pair.Key, pair.Value, map);
            }
            root.awakeTree();
            return map[original];
        }

        static GameObject cloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.m_name);
            go.m_activeSelf = src.m_activeSelf;
            go.m_placeholder = src.m_placeholder;
            if (!ReferenceEquals(parent, null)) go.transform.SetParent(parent, false);
            Transform st = src.transform, t = go.transform;
            t.localPosition = st.localPosition;
            t.localScale = st.localScale;
            t.localEulerAngles = st.localEulerAngles;
            map[src] = go;
            map[st] = t;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in st.m_children.ToArray()) cloneTree(child.gameObject, t, map);
            return go;
        }

        static void copyFields(Object src, Object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Reference values that are not engine objects, such as lists, are shared with
                    // the original in this stub, and public fields marked NonSerialized are copied
                    // too, while Unity's serializer gives the copy its own lists and skips those
                    // fields.
                    if (f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    f.SetValue(dst, remap(f.GetValue(src), map));
                }
            }
        }

        static object remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (!ReferenceEquals(o, null) && map.TryGetValue(o, out mapped)) return mapped;
            return value;
        }

        static bool same(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_destroyed;
            if (aNull || bNull) return aNull && bNull && (ReferenceEquals(a, null) || ReferenceEquals(b, null) || ReferenceEquals(a, b));
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object a, Object b) { return same(a, b); }
        public static bool operator !=(Object a, Object b) { return !same(a, b); }
        public override bool Equals(object other) { return (other == null || other is Object) && same(this, other as Object); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }

    // Marks a private field that Instantiate copies, as Unity's serializer does.
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
