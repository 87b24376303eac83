// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: TweenColor, tints the widget on its object.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null)
            w.color = Color.Lerp(from, to, factor);
    }
}
