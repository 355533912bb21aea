// Stand-in for NGUI's UITweener, TweenScale, TweenPosition and TweenAlpha: a tween runs over the frames
// (from its delay on, for its duration, shaped by animationCurve), applies its value each frame, stops
// at the end and runs onFinished with UITweener.current set. Added with AddComponent it plays at once.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    /// <summary>
    /// Only Once is defined in this stub, while NGUI's UITweener.Style also has Loop and PingPong.
    /// </summary>
    public enum Style
    {
        Once
    }

    /// <summary>
    /// Only Linear is defined in this stub, while NGUI's UITweener.Method also has EaseIn, EaseOut,
    /// EaseInOut, BounceIn and BounceOut.
    /// </summary>
    public enum Method
    {
        Linear
    }

    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    [SerializeField] float m_factor;
    [SerializeField] float m_direction = 1f;
    bool m_timed;
    float m_startTime;

    void Update()
    {
        if (!m_timed)
        {
            m_timed = true;
            m_startTime = Time.time + delay;
        }
        if (Time.time < m_startTime) return;
        m_factor += duration > 0f ? m_direction * Time.deltaTime / duration : m_direction;
        if (duration > 0f && m_factor >= 0f && m_factor <= 1f)
        {
            sample(m_factor, false);
            return;
        }
        m_factor = Mathf.Clamp01(m_factor);
        sample(m_factor, true);
        enabled = false;
        UITweener before = current;
        current = this;
        EventDelegate.Execute(onFinished);
        current = before;
    }

    void sample(float factor, bool isFinished)
    {
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(factor) : factor, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void Play(bool forward)
    {
        m_direction = forward ? 1f : -1f;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        m_timed = false;
        m_factor = m_direction < 0f ? 1f : 0f;
        sample(m_factor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Set(onFinished, del);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localScale = from * (1f - factor) + to * factor;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localPosition = from * (1f - factor) + to * factor;
    }
}

// Fades the widget on its object.
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        var widget = (UIWidget)gameObject.findComponent(typeof(UIWidget));
        if (widget != null) widget.alpha = from * (1f - factor) + to * factor;
    }
}
