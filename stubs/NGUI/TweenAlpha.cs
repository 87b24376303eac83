// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: TweenAlpha, fades the widget (or panel, or the widgets below) on its object.
using UnityEngine;

/// <summary>
/// Fades by lerping alpha from "from" to "to". The value goes to the object's own widget, else to
/// its panel, else to every widget below it, inactive ones included.
/// </summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float alpha
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
                return w.alpha;
            UIPanel p = GetComponent<UIPanel>();
            if (p != null)
                return p.alpha;
            w = GetComponentInChildren<UIWidget>();
            return w != null ? w.alpha : 1f;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
            {
                w.alpha = value;
                return;
            }
            UIPanel p = GetComponent<UIPanel>();
            if (p != null)
            {
                p.alpha = value;
                return;
            }
            foreach (UIWidget child in GetComponentsInChildren<UIWidget>(true))
                child.alpha = value;
        }
    }

    protected override void OnUpdate(float factor)
    {
        alpha = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.alpha;
        comp.to = alpha;
        comp.EndAtOnce();
        return comp;
    }

    public static TweenAlpha Begin(GameObject go, float duration, float from, float to)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = from;
        comp.to = to;
        comp.alpha = from;
        comp.EndAtOnce();
        return comp;
    }
}
