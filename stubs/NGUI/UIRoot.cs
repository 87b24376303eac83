// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIRoot, the top of the UI, which says how
// many UI units one screen pixel is.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        PixelPerfect,
        FixedSize,
        Constrained,
    }

    public Scaling scalingStyle = Scaling.PixelPerfect;
    // The UI's height in units when the size is fixed.
    public int manualHeight = 720;
    // Pixel-perfect UI is kept between these heights.
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    // UI units per screen pixel for a screen height in pixels.
    public float GetPixelSizeAdjustment(int height)
    {
        height = Mathf.Max(2, height);
        if (scalingStyle != Scaling.PixelPerfect)
            return (float)manualHeight / height;
        if (height < minimumHeight)
            return (float)minimumHeight / height;
        if (height > maximumHeight)
            return (float)maximumHeight / height;
        return 1f;
    }
}
