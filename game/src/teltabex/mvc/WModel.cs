using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace teltabex.mvc
{
    /// <summary>
    /// Base of the models. MVCCharge makes one per class and calls _initModel once. Views bind to a public
    /// field or property by its name; updateBinding hands each binding that member's current value.
    /// </summary>
    public class WModel
    {
        private Dictionary<string, List<Action<object>>> m_bindings = new Dictionary<string, List<Action<object>>>();

        public WModel()
        {
        }

        protected MVCCharge mvcCharge
        {
            get { return MVCCharge.Instance; }
        }

        internal void initModel()
        {
            _initModel();
        }

        protected virtual void _initModel()
        {
        }

        /// <summary>
        /// Drops the bindings and the model itself, so the next fetch makes a fresh one.
        /// </summary>
        public virtual void dispose()
        {
            m_bindings.Clear();
            MVCCharge.Instance.removeModel(this);
        }

        /// <summary>
        /// Does not call the callback; a callback already bound to that name is not added twice.
        /// </summary>
        public void addDataBinding(Action<object> callback, string propName)
        {
            List<Action<object>> list;
            if (!m_bindings.TryGetValue(propName, out list))
            {
                list = new List<Action<object>>();
                m_bindings[propName] = list;
            }
            if (!list.Contains(callback))
            {
                list.Add(callback);
            }
        }

        public void removeDataBinding(Action<object> callback, string propName)
        {
            List<Action<object>> list;
            if (m_bindings.TryGetValue(propName, out list))
            {
                list.Remove(callback);
            }
        }

        /// <summary>
        /// Calls the bindings of that name with the current value of the public field or property of
        /// that name; the value is read only when something is bound.
        /// </summary>
        public void updateBinding(string propName)
        {
            List<Action<object>> list;
            if (!m_bindings.TryGetValue(propName, out list) || list.Count == 0)
            {
                return;
            }
            object value = null;
            FieldInfo field = GetType().GetField(propName, BindingFlags.Instance | BindingFlags.Public);
            if (field != null)
            {
                value = field.GetValue(this);
            }
            else
            {
                PropertyInfo property = GetType().GetProperty(propName, BindingFlags.Instance | BindingFlags.Public);
                if (property != null)
                {
                    value = property.GetValue(this, null);
                }
            }
            foreach (Action<object> callback in list.ToArray())
            {
                callback(value);
            }
        }

        protected void sendCommand<T>(object param = null) where T : WCommand, new()
        {
            mvcCharge.sendCommand<T>(param);
        }

        protected static void print(object message)
        {
            MonoBehaviour.print(message);
        }
    }
}
