/*
 * Presets ScaleEffectImpl to grow from 1% to full size (ZoomIn, the default) or to shrink from
 * full size to 1% (ZoomOut). InitData is virtual, so this override sets the values before the base
 * computes its speed.
 */
using UnityEngine;

public class ScaleEffect : ScaleEffectImpl
{
    public enum Style
    {
        ZoomIn = 0,
        ZoomOut = 1,
    }

    public Style m_Style;

    private void Start()
    {
        InitData();
    }

    public override void InitData()
    {
        if (m_Style == Style.ZoomIn)
        {
            m_StartScale = 0.01f;
            m_EndScale = 1f;
        }
        else
        {
            m_StartScale = 1f;
            m_EndScale = 0.01f;
        }
        base.InitData();
    }
}
