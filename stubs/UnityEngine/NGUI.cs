// A plain stand-in for the NGUI widgets (global namespace, as NGUI has it), written for this
// project. Only the members the game calls are here; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private Callback m_callback;
    public bool oneShot;

    public EventDelegate() { }
    public EventDelegate(Callback call) { m_callback = call; }

    public bool isValid { get { return m_callback != null; } }

    public bool Execute()
    {
        if (m_callback == null) return false;
        m_callback();
        return true;
    }

    public void Set(Callback call) { m_callback = call; }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list)
            if (d != null && d.m_callback == callback) return d;
        var ed = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(ed);
        return ed;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        ev.oneShot = oneShot;
        if (!list.Contains(ev)) list.Add(ev);
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        var ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        return list.RemoveAll(d => d != null && d.m_callback == callback) > 0;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        return list != null && list.Remove(ev);
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToArray())
        {
            if (d == null) continue;
            if (d.oneShot) list.Remove(d);
            d.Execute();
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list == null) return false;
        foreach (EventDelegate d in list) if (d != null && d.isValid) return true;
        return false;
    }
}

public class UIRect : MonoBehaviour
{
    public float alpha = 1f;
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;
    public Vector2 pivotOffset;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    public void MakePixelPerfect() { }
    public void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
    private string m_text = "";
    public int fontSize = 20;
    public Color effectColor = Color.black;
    public int overflowMethod;

    public string text
    {
        get { return m_text; }
        set { m_text = value ?? ""; }
    }
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1f;
    public bool invert;
}

public class UISpriteAnimation : MonoBehaviour
{
    // Nothing is drawn, so no frames are cycled: the sprite keeps its name.
    public string namePrefix = "";
    public int framesPerSecond = 30;
    public bool loop = true;

    public bool isPlaying { get { return enabled; } }
    public void Play() { enabled = true; }
    public void Pause() { enabled = false; }
    public void ResetToBeginning() { }
}

public class UIPanel : UIRect
{
    public Vector2 clipOffset = Vector2.zero;
    public int depth;
}

public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, AutoCorrect, Password }
    public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }

    public static UIInput current;

    public InputType inputType = InputType.Standard;
    public KeyboardType keyboardType = KeyboardType.Default;
    public Validation validation = Validation.None;
    public int characterLimit;
    public UILabel label;
    public string defaultText = "";
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    private string m_value = "";

    /// <summary>Notifies onChange only when the value changes.</summary>
    public string value
    {
        get { return m_value; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (v == m_value) return;
            m_value = v;
            UIInput prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }

    public string text { get { return value; } set { this.value = value; } }
    public bool isSelected { get; set; }

    public void Submit()
    {
        UIInput prev = current;
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = prev; }
    }

    public void RemoveFocus() { isSelected = false; }
}

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;
    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    private bool m_value;

    public bool value
    {
        get { return m_value; }
        set
        {
            if (m_value == value) return;
            m_value = value;
            UIToggle prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }

    public bool isChecked { get { return value; } set { this.value = value; } }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, int key);

    public object parameter;

    public VoidDelegate onSubmit;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public FloatDelegate onScroll;
    public VoidDelegate onDragStart;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;
    public VoidDelegate onDragEnd;
    public ObjectDelegate onDrop;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical, CellSnap }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive;
    public bool repositionNow;

    public void AddChild(Transform trans) { AddChild(trans, true); }

    public void AddChild(Transform trans, bool sort)
    {
        if (trans == null) return;
        trans.SetParent(transform, false);
        Reposition();
    }

    public bool RemoveChild(Transform t)
    {
        if (t == null || t.parent != transform) return false;
        t.SetParent(null);
        Reposition();
        return true;
    }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    public void Reposition()
    {
        repositionNow = false;
        int x = 0, y = 0;
        foreach (Transform t in GetChildList())
        {
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z)
                : new Vector3(cellWidth * y, -cellHeight * x, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

    public static UITweener current;

    public Style style = Style.Once;
    public Method method = Method.Linear;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float m_factor;
    private float m_direction = 1f; // 1 forward, -1 backward

    public float tweenFactor
    {
        get { return m_factor; }
        set { m_factor = Mathf.Clamp01(value); Sample(m_factor, false); }
    }

    public float amountPerDelta
    {
        get { return (duration > 0f ? 1f / duration : 1000f) * m_direction; }
    }

    public int direction { get { return m_direction < 0 ? -1 : 1; } }

    protected virtual void Update()
    {
        float delta = Time.deltaTime;
        float step = duration > 0f ? delta / duration : 1f;
        m_factor += step * m_direction;

        bool finished = false;
        if (style == Style.Loop)
        {
            if (m_factor > 1f) m_factor -= (float)Math.Floor(m_factor);
        }
        else if (style == Style.PingPong)
        {
            if (m_factor > 1f) { m_factor = 1f - (m_factor - 1f); m_direction = -1f; }
            else if (m_factor < 0f) { m_factor = -m_factor; m_direction = 1f; }
        }
        else if ((duration == 0f) || m_factor > 1f || m_factor < 0f)
        {
            m_factor = Mathf.Clamp01(m_factor);
            finished = true;
        }
        Sample(m_factor, finished);

        if (finished)
        {
            // Once: the tween stops at its end, then runs its onFinished callbacks.
            enabled = false;
            UITweener prev = current;
            current = this;
            try { EventDelegate.Execute(onFinished); }
            finally { current = prev; }
        }
    }

    public void Sample(float factor, bool isFinished)
    {
        OnUpdate(Mathf.Clamp01(factor), isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    public void RemoveOnFinished(EventDelegate del) { if (onFinished != null) onFinished.Remove(del); }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        m_direction = forward ? 1f : -1f;
        enabled = true;
    }

    public void Play() { Play(true); }

    public void ResetToBeginning()
    {
        m_factor = m_direction < 0f ? 1f : 0f;
        Sample(m_factor, false);
    }

    public void Toggle()
    {
        m_direction = -m_direction;
        enabled = true;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    public void SetStartToCurrentValue() { from = value; }
    public void SetEndToCurrentValue() { to = value; }
}

public static class NGUITools
{
    /// <summary>Makes an active copy of prefab under parent.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = prefab == null ? new GameObject() : (GameObject)UnityEngine.Object.Instantiate(prefab);
        if (prefab != null) go.name = prefab.name;
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.layer = parent.layer;
        }
        go.transform.localPosition = prefab != null ? prefab.transform.localPosition : Vector3.zero;
        go.transform.localScale = prefab != null ? prefab.transform.localScale : Vector3.one;
        go.SetActive(true);
        return go;
    }

    public static GameObject AddChild(GameObject parent) { return AddChild(parent, (GameObject)null); }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }

    public static void Destroy(UnityEngine.Object obj) { if (obj != null) UnityEngine.Object.Destroy(obj); }
}
