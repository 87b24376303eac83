/*
 * Drives a ribbon trail whose segments are released one after another along a track resource or a
 * straight velocity path. UpdateEmitter lets the base create the dynamic mesh, then retires
 * expired segments. When nothing is active it reseeds the whole array. It moves each released
 * segment to the path point matching its age and sets heights and axes from the gap to the next
 * segment. Keyframe color is applied last. Render reads that segment state and appends four
 * vertices, colors and UVs per quad to the shared dynamic mesh.
 */
using UnityEngine;
using System;

//光迹发射器
public class RibbonEmitter : RibbonEmitterBase
{
    public RibbonEmitter()
		: base()
    {
    }

    //初始化光迹段,至少两段
    protected void InitRibbon(int iIndex, int dwTime)
    {
        // Color and width come from the segment's fraction along the ribbon. The bottom width uses
        // the next index so adjacent quads share an edge width. Height starts at zero, which
        // Render treats as the end of the visible strip.
        m_SegsArray[iIndex].dwStartTime = dwTime;
        m_SegsArray[iIndex].dwOriginColor = CalcRibbonColor(iIndex);
        Color32 vMul = GetKeyframeColor(0);
        m_SegsArray[iIndex].dwColor = MathSystem.MultiplyColor(m_SegsArray[iIndex].dwOriginColor, vMul);
        m_SegsArray[iIndex].fTopWidth = CalcRibbonWidth(iIndex);
        m_SegsArray[iIndex].fBottomWidth = CalcRibbonWidth(iIndex + 1);
        m_SegsArray[iIndex].fHeight = 0.0f;
        CalcRibbonPosDir(dwTime, ref m_SegsArray[iIndex].vPosition,
                            ref m_SegsArray[iIndex].vYAxis);

        m_SegsArray[iIndex].vDestPosition = m_SegsArray[iIndex].vPosition;
        m_SegsArray[iIndex].vXAxis = Vector3.Cross(m_SegsArray[iIndex].vYAxis, 
                                        m_RibbonRes.vRibbonNormal);
    }

    //参数必须反应为距离
    protected void CalcRibbonPosDir(int dwTick, ref Vector3 vPos, ref Vector3 vDir)
    {
        // Without a track the path is a straight line from the start position. For velocity
        // (0,2,0) and tick 3 the point is 6 units above the start.
        if (m_TrackRes != null)
        {
            m_TrackRes.GetKeyTransformAtTime(dwTick, ref vPos, ref vDir);
        }
        else
        {
            vDir = m_VelocityDir;
            vPos = m_RibbonRes.vEmitterStartPos + m_Velocity * dwTick;
        }
    }

    public override void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
    {
        base.UpdateEmitter(iActionIndex, dwTime, fDeltaTime);

        // Scans from the newest active index down. At the first segment whose end time has passed,
        // the active count shrinks to that index, dropping it and every later one. If segment 0
        // expired the count becomes 0, which triggers the reseed below.
        for (int index = m_iSegsIndex - 1; index >= 0; index--)
        {
            if (m_SegsArray[index].dwEndTime < dwTime)
            {
                m_iSegsIndex = index;
                break;
            }
        }

        if (m_iSegsIndex == 0)
        {
            // Each segment is released later than the previous one by the time needed to cover one
            // segment height. With height 1 and velocity 2, segment 3 starts 3/2*1000 = 1500 ticks
            // after dwTime.
            for (int index = 0; index < m_SegsArray.Length; index++)
            {
                InitRibbon(index, 0);
                m_SegsArray[index].dwStartTime = dwTime +
                                    CalcTimeFromDistance(index * m_RibbonRes.fRibbonSegmentHeight);
                // A zero emission life cycle pins the end time to Int32.MaxValue, so the expiry
                // scan never retires these segments.
                if (m_RibbonRes.dwEmissionLifeCycle == 0)
                {
                    m_SegsArray[index].dwEndTime = Int32.MaxValue;
                }
                else
                {
                    m_SegsArray[index].dwEndTime = m_SegsArray[index].dwStartTime + m_dwLifeCycle;
                }
            }

            m_iSegsIndex = m_SegsArray.Length;
        }

        int dwDeltaTime;
        int iIndex;

        dwDeltaTime = 0;
        for (iIndex = 0; iIndex < m_iSegsIndex; iIndex++)
        {
            // A segment samples the path at its age, so earlier-released segments sit farther
            // along it. An unreleased segment is held at age 0 with zero height.
            if (dwTime > m_SegsArray[iIndex].dwStartTime)
            {
                dwDeltaTime = dwTime - m_SegsArray[iIndex].dwStartTime;
            }
            else
            {
                m_SegsArray[iIndex].fHeight = 0.0f;
                dwDeltaTime = 0;
            }

            CalcRibbonPosDir(dwDeltaTime, ref m_SegsArray[iIndex].vPosition, 
                ref m_SegsArray[iIndex].vYAxis);

            if (iIndex > 0)
            {
                float fHeight;

                // The previous segment's length axis is aimed at this one. Its height is the gap,
                // clamped to fRibbonSegmentHeight so a quad never exceeds one configured segment.
                fHeight = (m_SegsArray[iIndex].vPosition - m_SegsArray[iIndex - 1].vPosition).magnitude;
                m_SegsArray[iIndex - 1].vYAxis = m_SegsArray[iIndex].vPosition - m_SegsArray[iIndex - 1].vPosition;
                m_SegsArray[iIndex - 1].vYAxis.Normalize();
                m_SegsArray[iIndex - 1].vXAxis = Vector3.Cross(m_SegsArray[iIndex].vYAxis,
                                                    m_RibbonRes.vRibbonNormal);
                m_SegsArray[iIndex - 1].fHeight = Mathf.Min(fHeight, m_RibbonRes.fRibbonSegmentHeight);

                // The last active segment has no follower, so its width axis comes from its own
                // length axis.
                if (iIndex + 1 == m_iSegsIndex)
                {
                     m_SegsArray[iIndex].vXAxis = Vector3.Cross(
                                                    m_SegsArray[iIndex].vYAxis,
                                                    m_RibbonRes.vRibbonNormal);
                }
            }

            // Later indices were seeded with later start times, so processing stops at the first
            // segment with zero age.
            if (dwDeltaTime == 0)
            {
                break;
            }
        }

        // Key frame color
        if ((m_EmitterRes.dwKeyframeFlag & (int)(EKeyframeFlag.ColorInterpolate | EKeyframeFlag.AlphaInterpolate)) != 0)
        {
            // Blended keyframe color, with white as fallback, is multiplied into each active
            // segment's base color, keeping the per-segment gradient.
            int dwKeyframeBegin = 0, dwKeyframeEnd = 1;
            float fKeyframeLerp = 0.0f;
            Color32 vecEmitterColor;

            GetKeyframePosition(dwTime, ref dwKeyframeBegin, ref dwKeyframeEnd, ref fKeyframeLerp);
            vecEmitterColor = GetKeyframeColor(dwKeyframeBegin, dwKeyframeEnd, fKeyframeLerp,
                                            new Color32(255, 255, 255, 255));

            for (int i = 0; i < m_iSegsIndex; i++)
            {
                m_SegsArray[i].dwColor = MathSystem.MultiplyColor(vecEmitterColor,
                                                m_SegsArray[i].dwOriginColor);
            }
        }
    }


    public override void Render(Camera cam, ref Matrix4x4 parentMatrix, int iLayer)
    {
        if (m_iSegsIndex == 0)
        {
            return;
        }

        int iCellIndex = m_RibbonRes.iTextureCellIndex;
        int iCellCount = m_RibbonRes.iTextureColumns * m_RibbonRes.iTextureRows;
        Vector2 vCellOriginPoint = Vector2.zero;
        float fTexCoordVStep = m_fTextureCoordVStep;

        // A fixed cell index picks one atlas cell: index 5 with 4 columns gives column 1, row 1.
        // When tiling is off, that cell's V height is split across all segments so it stretches
        // once along the ribbon.
        if (iCellIndex >= 0)
        {
            int x = iCellIndex % m_EmitterRes.iTextureColumns;
            int y = iCellIndex / m_EmitterRes.iTextureColumns;
            vCellOriginPoint.x = m_fTextureCoordUStep * x;
            vCellOriginPoint.y = m_fTextureCoordVStep * y;
            if (!m_RibbonRes.bRibbonTextureTile)
            {
                fTexCoordVStep /= m_RibbonRes.iRibbonSegment;
            }
        }

        Vector3 vPos, vTestPos;
        Vector3 vXAxis = Vector3.up;
        Vector3 vYAxis = Vector3.left;
        Vector3 vBillboardAxis = Vector3.forward;

        if (m_RibbonRes.bBillboard)
        {
            vBillboardAxis = cam.transform.forward;
            vXAxis = m_VelocityDir;
            vYAxis = Vector3.Cross(vBillboardAxis, vXAxis);
            vYAxis.Normalize();
        }

        // The segment's width axis spreads the quad sideways and its length axis extends it.
        // Billboarding replaces the width axis with one perpendicular to the camera forward and
        // the length axis.
        vYAxis = m_SegsArray[0].vXAxis;
        vXAxis = m_SegsArray[0].vYAxis;

        if (m_RibbonRes.bBillboard)
        {
            vYAxis = Vector3.Cross(vBillboardAxis, vXAxis);
            vYAxis.Normalize();
        }

        vPos = m_SegsArray[0].vPosition - vYAxis * m_SegsArray[0].fTopWidth;
        vTestPos = m_SegsArray[0].vPosition + vYAxis * m_SegsArray[0].fTopWidth;

        for (int i = 0; i < m_RibbonRes.iRibbonSegment; i++)
        {
            // A zero height marks the first segment not yet placed, ending the strip there.
            if (m_SegsArray[i].fHeight == 0.0f)
            {
                break;
            }

            m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 0] = vPos;
            m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 1] = vTestPos;

            Vector3 vSegmentEnd;
            // The far edge lies height units along the length axis and uses the next segment's
            // axes, so it matches the next quad's near edge. Index i+1 exists because each strand
            // holds iRibbonSegment+1 entries.
            vSegmentEnd = m_SegsArray[i].vPosition + m_SegsArray[i].fHeight * vXAxis;

            vYAxis = m_SegsArray[i + 1].vXAxis;
            vXAxis = m_SegsArray[i + 1].vYAxis;
            if (m_RibbonRes.bBillboard)
            {
                vYAxis = Vector3.Cross(vBillboardAxis, vXAxis);
                vYAxis.Normalize();
            }

            vPos = vSegmentEnd - vYAxis * m_SegsArray[i].fBottomWidth;
            vTestPos = vSegmentEnd + vYAxis * m_SegsArray[i].fBottomWidth;

            m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 2] = vPos;
            m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 3] = vTestPos;

            m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 0] = m_SegsArray[i].dwColor;
            m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 1] = m_SegsArray[i].dwColor;
            m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 2] = m_SegsArray[i].dwColor;
            m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 3] = m_SegsArray[i].dwColor;

            m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 0] = vCellOriginPoint;
            m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 1] = 
                        vCellOriginPoint + new Vector2(m_fTextureCoordUStep, 0.0f);
            m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 2] =
                        vCellOriginPoint + new Vector2(0.0f, fTexCoordVStep);
            m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 3] =
                        vCellOriginPoint + new Vector2(m_fTextureCoordUStep, fTexCoordVStep);

            m_DynamicMesh.m_iVertexIndex += 4;

            // With no fixed cell, the next quad's cell is this quad's index modulo the cell count:
            // quads 0 and 1 use cell 0, quad 2 uses cell 1. With a fixed untiled cell, V moves
            // down one slice per quad.
            if (iCellIndex < 0)
            {
                int x;
                int y;
                int iList = i % iCellCount;

                x = iList % m_EmitterRes.iTextureColumns;
                y = iList / m_EmitterRes.iTextureColumns;
                vCellOriginPoint.x = m_fTextureCoordUStep * x;
                vCellOriginPoint.y = m_fTextureCoordVStep * y;
            }
            else
            {
                if (!m_RibbonRes.bRibbonTextureTile)
                {
                    vCellOriginPoint.y += fTexCoordVStep;
                }
            }
        }
    }
}
