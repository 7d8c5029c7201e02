// Stand-in for the NGUI user-interface kit: the widgets hold their values (text, colour, alpha, sprite,
// fill, enabled state), tweens move their value from `from` to `to` over `duration` when played, UIGrid
// stacks its children, NGUITools.AddChild instantiates a prefab under a parent, and UICamera.Click
// delivers a tap as NGUI does (the OnClick message, not to a disabled button).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1;
}

public class UIPanel : MonoBehaviour
{
    public float alpha = 1;
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UIInput : MonoBehaviour
{
    public string value = "";
}

public class UIToggle : MonoBehaviour
{
    public bool value;
}

public class UIScrollBar : MonoBehaviour
{
    public float value, barSize = 1, alpha = 1;
}

public class UIScrollView : MonoBehaviour
{
    public int resets;
    public void ResetPosition() { resets++; }
}

/// <summary>Stacks its active children downwards, cellHeight apart.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellHeight = 100;
    void LateUpdate()
    {
        int row = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) t.localPosition = new Vector3(0, -cellHeight * row++, t.localPosition.z);
        }
    }
}

/// <summary>Moves its value over `duration` seconds (unscaled time, as NGUI's default) once played.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1;
    /// <summary>0 at `from`, 1 at `to`.</summary>
    public float tweenFactor;
    int direction;

    public void PlayForward() { direction = 1; enabled = true; }
    public void PlayReverse() { direction = -1; enabled = true; }

    void Update()
    {
        if (direction == 0) return;
        tweenFactor += direction * (duration > 0 ? Time.unscaledDeltaTime / duration : 1);
        if (tweenFactor >= 1 || tweenFactor <= 0) { tweenFactor = Mathf.Clamp(tweenFactor, 0f, 1f); direction = 0; }
        Apply(tweenFactor);
    }
    protected abstract void Apply(float f);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Apply(float f) { transform.localPosition = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Apply(float f) { transform.localScale = from + (to - from) * f; }
}

/// <summary>Fades the widget or panel on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1, to = 1;
    protected override void Apply(float f)
    {
        float a = from + (to - from) * f;
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.alpha = a;
        UIPanel p = GetComponent<UIPanel>();
        if (p != null) p.alpha = a;
    }
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }
}

public static class UICamera
{
    /// <summary>A tap on a widget: OnClick to its scripts, unless it is inactive or a disabled button.</summary>
    public static bool Click(GameObject go)
    {
        UIButton b = go.GetComponent<UIButton>();
        if (!go.activeInHierarchy || (b != null && !b.isEnabled)) return false;
        go.SendMessage("OnClick");
        return true;
    }
}
