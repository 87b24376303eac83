// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UITable, lays its children out in rows of
// columns cells (0 = one row), each cell as large as the child's widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public int columns = 0;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;

    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform child in transform)
        {
            if (!hideInactive || child.gameObject.activeSelf)
                children.Add(child);
        }

        float x = 0f;
        float y = 0f;
        float rowHeight = 0f;
        int col = 0;
        foreach (Transform t in children)
        {
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
            Vector3 size = Vector3.Scale(b.size, t.localScale);
            t.localPosition = new Vector3(x + padding.x + size.x * 0.5f, y - padding.y - size.y * 0.5f, t.localPosition.z);
            rowHeight = Mathf.Max(rowHeight, size.y + padding.y * 2f);
            x += size.x + padding.x * 2f;
            if (columns > 0 && ++col >= columns)
            {
                col = 0;
                x = 0f;
                y -= rowHeight;
                rowHeight = 0f;
            }
        }
    }
}
