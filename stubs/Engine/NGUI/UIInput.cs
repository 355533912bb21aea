// Stand-in for NGUI's UIInput, UIToggle, UIScrollView and UIPanel: they hold their values. A tap on a toggle
// (SendMessage "OnClick") flips it; a change of value runs onChange with UIToggle.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    [field: SerializeField] public string value { get; set; } = "";
}

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] bool m_value;

    public bool value
    {
        get { return m_value; }
        set
        {
            if (m_value == value) return;
            m_value = value;
            UIToggle before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }

    void OnClick()
    {
        value = !value;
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
