using System;
using System.Collections.Generic;
using UnityEngine;
using teltabex.assistants.manager;
using teltabex.mvc;

namespace teltabex.display
{
    /// <summary>
    /// Base of everything shown: position, scale and visibility of its GameObject, child lookup by name or
    /// path, and clicks. A click (NGUI's OnClick message) reaches onTargetClick of the WComponent that owns
    /// the clicked object: the object itself when it is one, otherwise the nearest one above it.
    /// </summary>
    public class DisplayObject : MonoBehaviour
    {
        private bool m_disposed;
        private List<Action<object>> m_listCallLater = new List<Action<object>>();

        public DisplayObject()
        {
        }

        public float x
        {
            get { return transform.localPosition.x; }
            set { Vector3 p = transform.localPosition; p.x = value; transform.localPosition = p; }
        }

        public float y
        {
            get { return transform.localPosition.y; }
            set { Vector3 p = transform.localPosition; p.y = value; transform.localPosition = p; }
        }

        public float scaleX
        {
            get { return transform.localScale.x; }
            set { Vector3 s = transform.localScale; s.x = value; transform.localScale = s; }
        }

        public float scaleY
        {
            get { return transform.localScale.y; }
            set { Vector3 s = transform.localScale; s.y = value; transform.localScale = s; }
        }

        public bool visible
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        /// <summary>
        /// A plain flag, still readable after the GameObject is destroyed.
        /// </summary>
        public bool disposed
        {
            get { return m_disposed; }
        }

        /// <summary>
        /// The depth of the NGUI panel that draws this object on its own.
        /// </summary>
        public int standaloneDepth { get; set; }

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
        }

        /// <summary>
        /// Destroys the GameObject; the DisplayObjects below it are disposed with it.
        /// </summary>
        public virtual void dispose()
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            EnterFrame.Instance.remove(_doCallLater);
            Destroy(gameObject);
        }

        private void OnDestroy()
        {
            if (!m_disposed)
            {
                dispose();
            }
        }

        private void OnClick()
        {
            WComponent owner = this as WComponent;
            if (owner == null && transform.parent != null)
            {
                owner = transform.parent.GetComponentInParent<WComponent>();
            }
            if (owner != null)
            {
                owner.onTargetClick(this);
            }
        }

        public T getChildComponentByName<T>(string nameOrPath) where T : Component
        {
            return getChildObjectByName(nameOrPath).GetComponent<T>();
        }

        public DisplayObject getChildByName(string nameOrPath)
        {
            return getChildComponentByName<DisplayObject>(nameOrPath);
        }

        /// <summary>
        /// A path ("a/b") is followed from here; a plain name is looked for at any depth.
        /// </summary>
        public GameObject getChildObjectByName(string nameOrPath)
        {
            Transform found = nameOrPath.IndexOf('/') < 0 ? _findDeep(transform, nameOrPath) : null;
            if (found == null)
            {
                found = transform.Find(nameOrPath);
            }
            return found.gameObject;
        }

        private static Transform _findDeep(Transform parent, string name)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i).name == name)
                {
                    return parent.GetChild(i);
                }
            }
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform found = _findDeep(parent.GetChild(i), name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public void addChild(DisplayObject child)
        {
            child.transform.SetParent(transform, false);
        }

        /// <summary>
        /// Calls back with the GameObject when it is clicked.
        /// </summary>
        protected void addClickListener(GameObject go, Action<GameObject> callback)
        {
            ClickListener listener = go.GetComponent<ClickListener>();
            if (listener == null)
            {
                listener = go.AddComponent<ClickListener>();
            }
            listener.onClick += callback;
        }

        /// <summary>
        /// Calls back on the next frame; a callback asked for again before then runs once.
        /// </summary>
        protected void _callLater(Action<object> callback)
        {
            if (!m_listCallLater.Contains(callback))
            {
                m_listCallLater.Add(callback);
            }
            EnterFrame.Instance.add(_doCallLater);
        }

        private void _doCallLater(object objParam)
        {
            EnterFrame.Instance.remove(_doCallLater);
            Action<object>[] callbacks = m_listCallLater.ToArray();
            m_listCallLater.Clear();
            foreach (Action<object> callback in callbacks)
            {
                callback(null);
            }
        }
    }
}
