// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: NGUIMath, the bounds of widgets.
using UnityEngine;

public static class NGUIMath
{
    // The box around all active widgets at and below trans, in trans's own space.
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
            return new Bounds(Vector3.zero, Vector3.zero);

        Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
        foreach (UIWidget w in widgets)
        {
            Vector2 size = w.relativeSize;
            for (int corner = 0; corner < 4; corner++)
            {
                Vector3 p = new Vector3((corner & 1) == 0 ? -0.5f * size.x : 0.5f * size.x, (corner & 2) == 0 ? -0.5f * size.y : 0.5f * size.y, 0f);
                // From the widget's space up to trans's space.
                for (Transform t = w.transform; t != trans && t != null; t = t.parent)
                    p = t.localPosition + t.localRotation * Vector3.Scale(t.localScale, p);
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }
}
