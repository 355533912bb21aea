// Stand-in for NGUI's UIInput, UIToggle, UIScrollView and UIPanel: they hold their values. A toggle with
// startsActive turns on at its Start; one turned on turns off the others of its group (0: none). A tap on a
// toggle (SendMessage "OnClick") flips it, except one on in a group; a change of value runs onChange with
// UIToggle.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    [field: SerializeField] public string value { get; set; } = "";
}

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;

    public int group;

    public bool startsActive;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] bool m_value;

    public bool value
    {
        get { return m_value; }
        set
        {
            if (m_value == value) return;
            if (value && group != 0)
            {
                foreach (GameObject root in EngineLoop.roots)
                {
                    foreach (UIToggle other in root.GetComponentsInChildren<UIToggle>())
                    {
                        if (other.group == group) other.value = false;
                    }
                }
            }
            m_value = value;
            UIToggle before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }

    void Start()
    {
        if (startsActive) value = true;
    }

    void OnClick()
    {
        if (group == 0 || !value) value = !value;
    }
}

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onStoppedMoving;
}

public class UIPanel : MonoBehaviour
{
    [field: SerializeField] public Vector2 clipOffset { get; set; }
}
