// A plain stand-in for the NGUI widgets (global namespace, as NGUI has it), written for this
// project. Only the members the game calls are here; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private Callback m_callback;

    public EventDelegate(Callback call) { m_callback = call; }

    public bool Execute()
    {
        if (m_callback == null) return false;
        m_callback();
        return true;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list)
            if (d != null && d.m_callback == callback) return d;
        var ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        var ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToArray())
        {
            if (d == null) continue;
            d.Execute();
        }
    }
}

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;

    /// <summary>
    /// Empty here, so a widget's size is never set; NGUI's SetDimensions changes its width and
    /// height.
    /// </summary>
    public void SetDimensions(int w, int h) { }
}

public class UILabel : UIWidget
{
    private string m_text = "";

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
}

public class UISpriteAnimation : MonoBehaviour
{
    // Nothing is drawn, so no frames are cycled: the sprite keeps its name.
    public string namePrefix = "";
    public int framesPerSecond = 30;
}

public class UIPanel : MonoBehaviour
{
    /// <summary>
    /// Only stored: changing it shifts no clipping, while in NGUI it offsets the panel's clip
    /// region.
    /// </summary>
    public Vector2 clipOffset = Vector2.zero;
}

public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, Password }

    public InputType inputType = InputType.Standard;
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();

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
            EventDelegate.Execute(onChange);
        }
    }
}

public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    private bool m_value;

    public bool value
    {
        get { return m_value; }
        set
        {
            if (m_value == value) return;
            m_value = value;
            EventDelegate.Execute(onChange);
        }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UIGrid : MonoBehaviour
{
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive;

    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.SetParent(transform, false);
        Reposition();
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
        int x = 0, y = 0;
        foreach (Transform t in GetChildList())
        {
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float m_factor;
    private float m_direction = 1f; // 1 forward, -1 backward

    protected virtual void Update()
    {
        // Uses Time.deltaTime, which timeScale scales, and the tween plays once, with none of
        // NGUI's start delay or its loop and ping-pong styles.
        float delta = Time.deltaTime;
        float step = duration > 0f ? delta / duration : 1f;
        m_factor += step * m_direction;

        bool finished = false;
        if ((duration == 0f) || m_factor > 1f || m_factor < 0f)
        {
            m_factor = Mathf.Clamp01(m_factor);
            finished = true;
        }
        Sample(m_factor, finished);

        if (finished)
        {
            // The tween stops at its end, then runs its onFinished callbacks.
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    public void Sample(float factor, bool isFinished)
    {
        OnUpdate(Mathf.Clamp01(factor), isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    public void PlayForward() { Play(true); }

    public void Play(bool forward)
    {
        m_direction = forward ? 1f : -1f;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        m_factor = m_direction < 0f ? 1f : 0f;
        Sample(m_factor, false);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }
}

public static class NGUITools
{
    /// <summary>Makes an active copy of prefab under parent.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = prefab == null ? new GameObject() : (GameObject)UnityEngine.Object.Instantiate(prefab);
        if (prefab != null) go.name = prefab.name;
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = prefab != null ? prefab.transform.localPosition : Vector3.zero;
        go.transform.localScale = prefab != null ? prefab.transform.localScale : Vector3.one;
        go.SetActive(true);
        return go;
    }
}
