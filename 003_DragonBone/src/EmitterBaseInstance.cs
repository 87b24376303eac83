/*
 * Base for effect emitters. Create binds an emitter to its resource and parent element, resolves
 * an optional track, works out texture atlas steps and settles the life cycle in milliseconds.
 * Subclasses override UpdateEmitter and Render, while the helpers map a tick to a position on the
 * path and interpolate colors across three keyframes. stParticleDef is the per-particle record
 * that EffectManager pools through its Next field.
 */
using UnityEngine;

public class EmitterBaseInstance
{
    protected int m_dwTexAnimTick;

    protected int m_iTextureIndex;
    protected int m_dwLifeCycle;
    protected int m_dwEmitterTime;

    protected EffectRenderElement m_ParentElement;
    protected TrackResource m_TrackRes;
    protected EffectBaseResource m_EmitterRes;

    protected DynamicMesh m_DynamicMesh;

    protected float m_fTextureCoordUStep;
    protected float m_fTextureCoordVStep;

    public virtual void Create(UserResourceBase emitterRes, EffectRenderElement parent)
    {
        m_EmitterRes = emitterRes as EffectBaseResource;
        m_ParentElement = parent;

        // A negative track index means no track, and CalcEmitterTranslate then moves along the
        // straight start-to-end line.
        if (m_EmitterRes.iTrackIndex >= 0)
        {
            m_TrackRes = m_ParentElement.GetTrackResource(m_EmitterRes.iTrackIndex);
        }

        m_DynamicMesh = null;

        // Size of one atlas cell in UV units, e.g. 4 columns give a step of 0.25.
        m_fTextureCoordUStep = 1.0f / m_EmitterRes.iTextureColumns;
        m_fTextureCoordVStep = 1.0f / m_EmitterRes.iTextureRows;

        // A life cycle of 0 falls back to the time of the last keyframe.
        if (m_EmitterRes.dwLifeCycle == 0)
        {
            m_dwLifeCycle = GetKeyframeTimeMaxValue();
        }
        else
        {
            m_dwLifeCycle = m_EmitterRes.dwLifeCycle;
        }
        m_dwEmitterTime = 0;
    }

    public virtual void Render(Camera cam, ref Matrix4x4 parentMatrix, int iLayer)
    {

    }

    public virtual void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
    {

    }

    public virtual void FreeResource()
    {
        m_TrackRes = null;
    }

    public void CreateDynamicMesh(int iVertexCount)
    {
        m_DynamicMesh = m_ParentElement.CreateDynamicMesh(m_EmitterRes.MaterialFileName, m_EmitterRes.DiffuseTextureName, iVertexCount);
    }

    public int GetKeyframeTimeMaxValue()
    {
        // The last keyframe time sits at index EMITTER_KEY_FRAME_COUNT - 1 of TimeFrames.
        return m_EmitterRes.TimeFrames[EffectBaseResource.EMITTER_KEY_FRAME_COUNT - 1];
    }

    public Color32 GetKeyframeColor(int iIndex)
    {
        return m_EmitterRes.Colorkeys[iIndex];
    }

    public void CalcEmitterTranslate(int dwTick, ref Vector3 vPos, ref Vector3 vForward)
    {
        if (m_TrackRes != null)
        {
            m_TrackRes.GetKeyTransformAtTime(dwTick, ref vPos, ref vForward);
        }
        else
        {
            // Fraction of the life cycle; ticks past the end give values above 1, which
            // Vector3.Lerp clamps to the end position.
            float fLerp = (float)dwTick / (float)m_dwLifeCycle;
            // Lerp runs from the start position to the end position, so at tick 0 the position is
            // vEmitterStartPos.
            vPos = Vector3.Lerp(m_EmitterRes.vEmitterStartPos, m_EmitterRes.vEmitterEndPos, fLerp);
            // The direction is fixed for the whole line; if start and end are equal it stays a
            // zero vector after Normalize.
            vForward = m_EmitterRes.vEmitterEndPos - m_EmitterRes.vEmitterStartPos;
            vForward.Normalize();
        }
    }

    public void GetKeyframePosition(int dwUpdateTime, ref int iA, ref int iB, ref float fa)
    {
        // Time wraps around the keyframe cycle. With TimeFrames 0, 400, 1000, tick 1300 becomes
        // 300, which gives keys 0 to 1 with fa 0.75, and tick 1700 becomes 700, which gives keys 1
        // to 2 with fa (700 - 400) / 600 = 0.5.
        int iTimePost = dwUpdateTime % GetKeyframeTimeMaxValue();
        if (iTimePost < m_EmitterRes.TimeFrames[1])
        {
            iA = 0;
            iB = 1;
            // The first segment is measured from time 0, not from TimeFrames[0].
            fa = (float)iTimePost / (float)m_EmitterRes.TimeFrames[1];

        }
        else
        {
            iA = 1;
            iB = 2;
            fa = (float)(iTimePost - m_EmitterRes.TimeFrames[1]) / (float)(m_EmitterRes.TimeFrames[2] - m_EmitterRes.TimeFrames[1]);
        }
    }

    public Color32 ParticleLifeInterpolateColor(float life, float mid, Color32[] clrKeys)
    {
        // life runs from 0 to 1 and is split at mid, e.g. mid 0.25 and life 0.5 gives Lerp(key 1,
        // key 2, 0.25 / 0.75 ≈ 0.33).
        if (life <= mid)
        {
            return Color32.Lerp(clrKeys[0], clrKeys[1], life / mid);
        }
        else
        {
            return Color32.Lerp(clrKeys[1], clrKeys[2], (life - mid) / (1.0f - mid));
        }
    }

    public Color32 GetKeyframeColor(int ia, int ib, float fa, Color32 dwSourceColor)
    {
        Color32 dwColor = dwSourceColor;
        // Bit 4 of the flag interpolates alpha and bit 1 interpolates RGB; channels that are not
        // flagged keep dwSourceColor, and the byte cast truncates, so 127.9 becomes 127.
        if ((m_EmitterRes.dwKeyframeFlag & 4) != 0)
        {
            dwColor.a = (byte)Mathf.Lerp((float)m_EmitterRes.Colorkeys[ia].a, (float)m_EmitterRes.Colorkeys[ib].a, fa);
        }
        if ((m_EmitterRes.dwKeyframeFlag & 1) != 0)
        {
            dwColor.r = (byte)Mathf.Lerp((float)m_EmitterRes.Colorkeys[ia].r, (float)m_EmitterRes.Colorkeys[ib].r, fa);
            dwColor.g = (byte)Mathf.Lerp((float)m_EmitterRes.Colorkeys[ia].g, (float)m_EmitterRes.Colorkeys[ib].g, fa);
            dwColor.b = (byte)Mathf.Lerp((float)m_EmitterRes.Colorkeys[ia].b, (float)m_EmitterRes.Colorkeys[ib].b, fa);
        }
        return dwColor;
    }
}


public class stParticleDef
{
    public Vector3 vCurrentPosition;
    public Vector3 vOriginPosition;
    public Vector3 vSpeed;
    public Vector3 vYAxis;

    public Vector3 vXAxis;

    public int dwStartTime;
    public int dwEndTime;
    public int iTexCoordIndex;

    public Color32 dwColor;

    public float fCurrentAngle;
    public float fWidth;
    public float fHeight;
    public float fOriginSize;

    /// <summary>
    /// Links the record into EffectManager's free list; Next is null while the record is handed
    /// out.
    /// </summary>
    public stParticleDef Next;
}
