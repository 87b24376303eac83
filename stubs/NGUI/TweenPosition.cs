// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: TweenPosition, moves its object's local position.
using UnityEngine;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localPosition = from * (1f - factor) + to * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = go.transform.localPosition;
        comp.to = pos;
        comp.EndAtOnce();
        return comp;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 from, Vector3 to)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = from;
        comp.to = to;
        go.transform.localPosition = from;
        comp.EndAtOnce();
        return comp;
    }
}
