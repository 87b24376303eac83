// Stand-in for Unity's standard image-effect and mesh scripts (TiltShift, ColorCorrectionCurves, CombineChildren): their settings only, nothing is rendered.
using UnityEngine;

public class TiltShift : MonoBehaviour
{
    public float focalPoint;
}

public class ColorCorrectionCurves : MonoBehaviour
{
    public float saturation = 1f;
}

public class CombineChildren : MonoBehaviour
{
    /// <summary>Merges the children's meshes into one for drawing; there is no renderer here, so nothing is merged.</summary>
    public void startCombine()
    {
    }
}
