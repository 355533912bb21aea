// Stand-in for NGUI's EventDelegate: a callback held in a list (onChange, onFinished) and run from it.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback m_callback;

    public EventDelegate(Callback call)
    {
        m_callback = call;
    }

    public void Execute()
    {
        if (m_callback != null) m_callback();
    }

    // A callback already in the list is not added twice.
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate ed in list)
        {
            if (ed.m_callback == callback) return ed;
        }
        var added = new EventDelegate(callback);
        list.Add(added);
        return added;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].m_callback != callback) continue;
            list.RemoveAt(i);
            return true;
        }
        return false;
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        list.Add(new EventDelegate(callback));
    }

    // Runs each callback that was in the list when it started, so a callback may add or remove itself.
    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate ed in list.ToArray()) ed.Execute();
    }
}
