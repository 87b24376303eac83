using UnityEngine;

/// <summary>
/// A UIGrid whose cells are centred on the grid object (used where the number of items varies, as
/// in the award pop box), instead of starting at it.
/// </summary>
public class UIMyGrid : UIGrid
{
    public override void Start()
    {
        Reposition();
    }

    public new void Reposition()
    {
        base.Reposition();

        int count = 0;
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf)
                ++count;
        }
        if (count == 0)
            return;

        int perLine = (maxPerLine > 0 && maxPerLine < count) ? maxPerLine : count;
        int lines = (count + perLine - 1) / perLine;
        float offsetAlong = (perLine - 1) * (arrangement == Arrangement.Horizontal ? cellWidth : cellHeight) * 0.5f;
        float offsetAcross = (lines - 1) * (arrangement == Arrangement.Horizontal ? cellHeight : cellWidth) * 0.5f;
        Vector3 offset = arrangement == Arrangement.Horizontal
            ? new Vector3(-offsetAlong, offsetAcross, 0f)
            : new Vector3(-offsetAcross, offsetAlong, 0f);

        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf)
                child.localPosition += offset;
        }
    }
}
