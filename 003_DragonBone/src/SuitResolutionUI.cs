/*
 * On Start, multiplies this object's current x and y scale once by the UI rates; z is left
 * unchanged.
 */
using UnityEngine;

/// <summary>
/// 自适应分辨率,UI类
/// </summary>
public class SuitResolutionUI : MonoBehaviour
{
    void Start()
    {
        float ux = SuitResolution.Ins.GetUIXRate();
        float uy = SuitResolution.Ins.GetUIYRate();

        Vector3 localScale = transform.localScale;
        localScale.x *= ux;
        localScale.y *= uy;
        transform.localScale = localScale;
    }
}
