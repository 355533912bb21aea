// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the parts attached to a GameObject.
// MonoBehaviour's Awake, Start, Update and OnDestroy are called by GameObject and EngineLoop.
namespace UnityEngine
{
    public abstract class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }

        public Transform transform { get { return m_gameObject.transform; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }

        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName, object value = null) { m_gameObject.SendMessage(methodName, value); }

        internal override void destroy()
        {
            // A Transform is skipped without a word in this stub, while Unity refuses to destroy
            // it and logs an error.
            if (m_destroyed || this is Transform) return;
            m_destroyed = true;
            m_gameObject.m_components.Remove(this);
            MonoBehaviour mb = this as MonoBehaviour;
            if (ReferenceEquals(mb, null)) return;
            EngineLoop.s_behaviours.Remove(mb);
            if (mb.m_awoken) EngineLoop.call(mb, "OnDestroy", null);
        }
    }

    public abstract class Behaviour : Component
    {
        [SerializeField] internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            // Only the flag changes in this stub, while Unity also calls OnEnable or OnDisable on
            // the behaviour.
            set { m_enabled = value; }
        }

        public bool isActiveAndEnabled { get { return m_enabled && m_gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
