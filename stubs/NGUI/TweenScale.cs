// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: TweenScale, scales its object.
using UnityEngine;

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor)
    {
        transform.localScale = from * (1f - factor) + to * factor;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale, OnFinished onFinished)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = go.transform.localScale;
        comp.to = scale;
        comp.onFinished = onFinished;
        comp.EndAtOnce();
        return comp;
    }
}
