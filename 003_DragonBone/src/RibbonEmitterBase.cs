/*
 * Holds the shared state and helpers for ribbon-style emitters: the segment array, the ribbon
 * resource and the straight-path velocity. Create stores the resource and sizes the array. Derived
 * UpdateEmitter overrides call the base first so the dynamic mesh exists before they fill
 * segments.
 */
using UnityEngine;
using System;
using System.IO;

//光迹段定义
public class RibbonSegmentDef
{
    /// <summary>
    /// Per-segment state: path position, length and width axes, release and expiry ticks, widths,
    /// drawn height, and base versus tinted color.
    /// </summary>
    public Vector3 vPosition;
    public Vector3 vDestPosition;
    public Vector3 vXAxis;
    public Vector3 vYAxis;
    public Int32 dwStartTime;
    public Int32 dwEndTime;
    public float fTopWidth;
    public float fBottomWidth;
    public float fHeight;
    public Color32 dwOriginColor;
    public Color32 dwColor;

    public RibbonSegmentDef()
    {
    }

    public void Clone(RibbonSegmentDef src)
    {
        vPosition = src.vPosition;
        vDestPosition = src.vDestPosition;
        vXAxis = src.vXAxis;
        vYAxis = src.vYAxis;
        dwStartTime = src.dwStartTime;
        dwEndTime = src.dwEndTime;
        fTopWidth = src.fTopWidth;
        fBottomWidth = src.fBottomWidth;
        fHeight = src.fHeight;
        dwOriginColor = src.dwOriginColor;
        dwColor = src.dwColor;
    }
}

//光迹发射器
public class RibbonEmitterBase : EmitterBaseInstance
{
    protected RibbonSegmentDef[] m_SegsArray;
    /// <summary>
    /// Count of active segments; zero makes derived updates reseed the array and makes Render draw
    /// nothing.
    /// </summary>
    protected int m_iSegsIndex;
    protected RibbonResource m_RibbonRes;
    protected Vector3 m_VelocityDir;
    protected Vector3 m_Velocity;

    public RibbonEmitterBase()
    {
    }

    //计算光迹段的参数值,和发射器颜色相关联
    public Color32 CalcRibbonColor(int iIndex)
    {
        float fInterpolant;

        fInterpolant = iIndex / (float)m_RibbonRes.iRibbonSegment;
        Color32 dwColor = ParticleLifeInterpolateColor(fInterpolant, 0.5f, m_RibbonRes.RibbonColors);

        return dwColor;
    }

    public float CalcRibbonWidth(int iIndex)
    {
        float fInterpolant;

        // Width follows a three-point curve. With 4 segments, index 1 gives 0.25, halfway from x
        // to y, and index 3 gives 0.75, halfway from y to z.
        fInterpolant = iIndex / (float)m_RibbonRes.iRibbonSegment;
        if (fInterpolant <= 0.5f)
        {
            return Mathf.Lerp(m_RibbonRes.VecRibbonWidth.x,
                            m_RibbonRes.VecRibbonWidth.y,
                            fInterpolant / 0.5f);
        }

        return Mathf.Lerp(m_RibbonRes.VecRibbonWidth.y,
                            m_RibbonRes.VecRibbonWidth.z,
                            (fInterpolant - 0.5f) / 0.5f);
    }

    protected int CalcTimeFromDistance(float fDistance)
    {
        float fVelocity = 1.0f;

        if (m_TrackRes == null)
        {
            fVelocity = m_RibbonRes.fRibbonVelocity;
        }
        else
        {
            fVelocity = m_TrackRes.fVelocity;
        }

        // Distance 2 at velocity 4 gives 2/4*1000 = 500 ticks.
        int dwTime = Mathf.FloorToInt(fDistance / fVelocity * 1000.0f);

        return dwTime;
    }

    protected void AllocSegment()
    {
        // Each strand needs one more point than segments. Four segments and 2 strands give 10
        // entries, while GetVertexCount gives 4*2*4 = 32 vertices.
        m_SegsArray = new RibbonSegmentDef[(m_RibbonRes.iRibbonSegment + 1) * m_RibbonRes.iLightningCount];
        for (int i = 0; i < m_SegsArray.Length; i++)
        {
            m_SegsArray[i] = new RibbonSegmentDef();
        }
        m_iSegsIndex = 0;
    }


    protected int GetVertexCount()
    {
        return m_RibbonRes.iRibbonSegment * m_RibbonRes.iLightningCount * 4;
    }

    public override void Create(UserResourceBase emitterRes, EffectRenderElement parent)
    {
        base.Create(emitterRes, parent);

        m_RibbonRes = emitterRes as RibbonResource;
        // Lightning resources are forced to one strand by writing to the resource object itself,
        // before the array is sized from it.
        if (m_RibbonRes.EmitterType == (int)EEmitterType.Lightning)
        {
            m_RibbonRes.iLightningCount = 1;
        }
        AllocSegment();
    }

    public override void FreeResource()
    {
        m_SegsArray = null;
    }

    public override void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
    {
        if (m_DynamicMesh == null)
        {
            CreateDynamicMesh(GetVertexCount());
        }
    }
}
