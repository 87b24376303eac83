// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIPanel, the node that holds widgets, with its clip area and alpha.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    // Clip area: centre x, centre y, width, height (0 width and height: no clipping).
    public Vector4 clipRange = Vector4.zero;

    float mAlpha = 1f;

    public float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }
}
