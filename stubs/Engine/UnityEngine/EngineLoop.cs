// Stand-in for the Unity player loop (no Unity counterpart by this name): one call runs one frame.
// The Unity player stand-in and the tests drive it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        // The live root objects of the scene.
        public static IEnumerable<GameObject> roots { get { return s_roots.ToArray(); } }

        // One frame: Start for behaviours not yet started, then Update on every active, enabled one.
        // Behaviours added during the frame wait for the next; destroyed ones are skipped.
        public static void runFrame()
        {
            Time.nextFrame();
            MonoBehaviour[] all = s_behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_started || !mb.m_awoken || mb.m_destroyed || !mb.isActiveAndEnabled) continue;
                mb.m_started = true;
                call(mb, "Start", null);
            }
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_started && !mb.m_destroyed && mb.isActiveAndEnabled) call(mb, "Update", null);
            }
        }

        // Calls a message method of any access with no parameter or one; as in Unity, an exception is
        // logged and the frame goes on.
        internal static void call(MonoBehaviour target, string name, object value)
        {
            MethodInfo method = find(target.GetType(), name);
            if (method == null) return;
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static MethodInfo find(Type type, string name)
        {
            Dictionary<string, MethodInfo> methods;
            if (!s_methods.TryGetValue(type, out methods)) s_methods[type] = methods = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (methods.TryGetValue(name, out found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters)
                    {
                        found = m;
                        if (m.GetParameters().Length == 0) break;
                    }
                }
            }
            methods[name] = found;
            return found;
        }
    }
}
