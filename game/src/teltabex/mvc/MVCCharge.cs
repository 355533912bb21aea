using System;
using System.Collections.Generic;
using UnityEngine;
using teltabex.assistants.manager;
using teltabex.assistants.ui;
using teltabex.assistants.ui.layers;

namespace teltabex.mvc
{
    /// <summary>
    /// Holds the models (one per class, made on first fetch), the views by name (made on first fetch from
    /// the class registered for the name) and sends the commands.
    /// </summary>
    public class MVCCharge
    {
        private static MVCCharge m_instance;

        private Dictionary<Type, WModel> m_models = new Dictionary<Type, WModel>();
        private Dictionary<string, Type> m_viewClasses = new Dictionary<string, Type>();
        private Dictionary<string, WWindow> m_views = new Dictionary<string, WWindow>();
        private Dictionary<string, Type> m_itemClasses = new Dictionary<string, Type>();
        private Dictionary<string, Type> m_partClasses = new Dictionary<string, Type>();
        private Dictionary<string, KeyValuePair<int, bool>> m_toggles = new Dictionary<string, KeyValuePair<int, bool>>();
        private List<IWSingleton> m_singletons = new List<IWSingleton>();

        public static MVCCharge Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new MVCCharge();
                }
                return m_instance;
            }
        }

        public T fetchModel<T>() where T : WModel, new()
        {
            WModel model;
            if (!m_models.TryGetValue(typeof(T), out model))
            {
                model = new T();
                // Kept before _initModel, which may fetch models that fetch this one.
                m_models[typeof(T)] = model;
                model.initModel();
            }
            return (T)model;
        }

        public bool hasModel<T>() where T : WModel
        {
            return m_models.ContainsKey(typeof(T));
        }

        internal void removeModel(WModel model)
        {
            WModel kept;
            if (m_models.TryGetValue(model.GetType(), out kept) && kept == model)
            {
                m_models.Remove(model.GetType());
            }
        }

        /// <summary>
        /// The view class that stands for the prefab of that name.
        /// </summary>
        public void registerView(string viewName, Type viewClass)
        {
            m_viewClasses[viewName] = viewClass;
        }

        /// <summary>
        /// The item class that stands for the item prefab of a list, by the list's path under its window,
        /// e.g. "LoginServerListWindow/listServers".
        /// </summary>
        public void registerListItem(string listPath, Type itemClass)
        {
            m_itemClasses[listPath] = itemClass;
        }

        /// <summary>
        /// The component class that a view's prefab holds on one of its parts, by the part's path under its
        /// window, e.g. "GodMonsterWindow/mijing"; it is there before the view wakes.
        /// </summary>
        public void registerPart(string partPath, Type partClass)
        {
            m_partClasses[partPath] = partClass;
        }

        /// <summary>
        /// The group (0: none) and starting state that a view's prefab gives one of its toggles, by the toggle's
        /// path under its window, e.g. "CreateRoleWindow/sex1".
        /// </summary>
        public void registerToggle(string togglePath, int group, bool startsActive)
        {
            m_toggles[togglePath] = new KeyValuePair<int, bool>(group, startsActive);
        }

        internal Type getListItemClass(string listPath)
        {
            Type itemClass;
            m_itemClasses.TryGetValue(listPath, out itemClass);
            return itemClass;
        }

        /// <summary>
        /// The live view of that name, made hidden on first fetch; null for a name never registered.
        /// </summary>
        public WWindow fetchView(string viewName)
        {
            WWindow view;
            if (m_views.TryGetValue(viewName, out view) && view != null)
            {
                return view;
            }
            Type viewClass;
            if (!m_viewClasses.TryGetValue(viewName, out viewClass))
            {
                return null;
            }
            GameObject go = new GameObject(viewName);
            foreach (KeyValuePair<string, Type> part in m_partClasses)
            {
                if (part.Key.StartsWith(viewName + "/"))
                {
                    go.transform.Find(part.Key.Substring(viewName.Length + 1)).gameObject.AddComponent(part.Value);
                }
            }
            view = (WWindow)go.AddComponent(viewClass);
            // set after the view is added: its Start, which binds their onChange, runs before theirs
            foreach (KeyValuePair<string, KeyValuePair<int, bool>> toggle in m_toggles)
            {
                if (toggle.Key.StartsWith(viewName + "/"))
                {
                    UIToggle part = go.transform.Find(toggle.Key.Substring(viewName.Length + 1)).GetComponent<UIToggle>();
                    part.group = toggle.Value.Key;
                    part.startsActive = toggle.Value.Value;
                }
            }
            go.SetActive(false);
            m_views[viewName] = view;
            return view;
        }

        public bool hasView(string viewName)
        {
            WWindow view;
            return m_views.TryGetValue(viewName, out view) && view != null && !view.disposed;
        }

        internal void setView(string viewName, WWindow view)
        {
            m_views[viewName] = view;
        }

        internal void removeView(WWindow view)
        {
            foreach (KeyValuePair<string, WWindow> pair in new List<KeyValuePair<string, WWindow>>(m_views))
            {
                if (ReferenceEquals(pair.Value, view))
                {
                    m_views.Remove(pair.Key);
                }
            }
        }

        public void registerCustomSingleton(IWSingleton singleton)
        {
            m_singletons.Add(singleton);
        }

        public void removeCustomSingleton(IWSingleton singleton)
        {
            m_singletons.Remove(singleton);
        }

        public void sendCommand<T>(object param = null) where T : WCommand, new()
        {
            new T().execute(param);
        }

        /// <summary>
        /// A fresh start: the live views are disposed, and the models, registrations, frame callbacks,
        /// dialogs and locks are dropped.
        /// </summary>
        internal static void reset()
        {
            if (m_instance != null)
            {
                foreach (WWindow view in new List<WWindow>(m_instance.m_views.Values))
                {
                    if (view != null && !view.disposed)
                    {
                        view.dispose();
                    }
                }
            }
            m_instance = null;
            EnterFrame.reset();
            MsgBox.reset();
            LockLayer.reset();
        }
    }
}
