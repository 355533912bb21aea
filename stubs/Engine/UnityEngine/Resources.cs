// Stand-in for UnityEngine.Resources: no art or sounds ship, so every load gives a blank placeholder
// named after the last part of the path.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            var blank = (Object)Activator.CreateInstance(systemTypeInstance, true);
            blank.m_name = name;
            return blank;
        }
    }
}
