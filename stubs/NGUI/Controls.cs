// Stand-in for the NGUI kit: checkbox, slider, tweens, draggable and spring panels.
using System;
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public Transform radioButtonRoot;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    bool mChecked;

    public bool isChecked { get => mChecked; set => Set(value); }

    void OnClick() { if (enabled) Set(radioButtonRoot == null ? !mChecked : true); }

    void Set(bool state)
    {
        if (state == mChecked) return;
        if (state && radioButtonRoot != null)
            foreach (var cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
                if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
        mChecked = state;
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
            eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
    }
}

public class UISlider : MonoBehaviour
{
    public GameObject eventReceiver;
    public string functionName = "OnSliderChange";
    float mValue = 1f;

    public float sliderValue
    {
        get => mValue;
        set
        {
            mValue = Math.Clamp(value, 0f, 1f);
            if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
                eventReceiver.SendMessage(functionName, mValue, SendMessageOptions.DontRequireReceiver);
        }
    }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public Method method = Method.Linear;
    public float duration = 1f, delay = 0f;
    public GameObject eventReceiver;
    public string callWhenFinished;
    float factor, wait;
    bool forward = true, played;

    void Awake() { if (!played) enabled = false; }

    public void Play(bool forward)
    {
        played = true;
        this.forward = forward;
        wait = delay;
        enabled = true;
    }

    void Update()
    {
        if (wait > 0f) { wait -= Time.deltaTime; return; }
        factor += (duration > 0f ? Time.deltaTime / duration : 1f) * (forward ? 1f : -1f);
        bool done = forward ? factor >= 1f : factor <= 0f;
        if (done) factor = forward ? 1f : 0f;
        OnUpdate(Ease(factor));
        if (!done) return;
        enabled = false;
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
    }

    float Ease(float f)
    {
        switch (method)
        {
            case Method.EaseIn: return 1f - (float)Math.Sin(Math.PI / 2 * (1f - f));
            case Method.EaseOut: return (float)Math.Sin(Math.PI / 2 * f);
            case Method.EaseInOut: return f - (float)(Math.Sin(2 * Math.PI * f) / (2 * Math.PI));
            case Method.BounceIn: return 1f - Bounce(1f - f);
            case Method.BounceOut: return Bounce(f);
            default: return f;
        }
    }

    static float Bounce(float v)
    {
        if (v < 1f / 2.75f) return 7.5625f * v * v;
        if (v < 2f / 2.75f) { v -= 1.5f / 2.75f; return 7.5625f * v * v + 0.75f; }
        if (v < 2.5f / 2.75f) { v -= 2.25f / 2.75f; return 7.5625f * v * v + 0.9375f; }
        v -= 2.625f / 2.75f; return 7.5625f * v * v + 0.984375f;
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void OnUpdate(float factor) { transform.localPosition = from * (1f - factor) + to * factor; }
}

public class UIDraggablePanel : MonoBehaviour
{
    Vector3 start;
    void Awake() { start = transform.localPosition; }
    public void ResetPosition() { transform.localPosition = start; }
}

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        var p = transform.localPosition;
        // Only the transform moves here, by a plain step toward the target capped at the full
        // distance per frame, unlike NGUI's SpringPanel, which also shifts the panel's clip range
        // by the same offset.
        p = p + (target - p) * Math.Min(1f, strength * Time.deltaTime);
        var d = target - p;
        if (d.x * d.x + d.y * d.y + d.z * d.z < 0.0001f) { p = target; enabled = false; }
        transform.localPosition = p;
    }
}
