/*
 * Builds one or more jagged lightning strands as fixed chains of points. On the first update every
 * point is placed along a track or straight path and copied to each strand. LightningWave then
 * re-randomizes sideways offsets from those rest positions at random intervals, while texture
 * frame and keyframe color advance independently. Render turns consecutive points of each strand
 * into quads on the dynamic mesh.
 */
using UnityEngine;
using System;

public class RibbonLightning : RibbonEmitterBase
{
    /// <summary>
    /// Tick at or after which the next wave is generated.
    /// </summary>
    protected int m_dwLastWaveTick;

    public RibbonLightning()
		: base()
    {
    }

    private void CalcSegmentPosDir(int iIndex, ref Vector3 vPos, ref Vector3 vDir)
    {
        if (m_TrackRes != null)
        {
            int iTime;

            // Points spread evenly over the track's time range in integer math: maximum time 1000
            // with 3 segments puts point 1 at 333.
            iTime = iIndex * m_TrackRes.GetTimeMaxValue() / m_RibbonRes.iRibbonSegment;
            m_TrackRes.GetKeyTransformAtTime((int)iTime, ref vPos, ref vDir);
        }
        else
        {
            int iTime;

            // Without a track, the life cycle is divided the same way and the point lies that far
            // along the straight velocity path.
            iTime = iIndex * m_dwLifeCycle / m_RibbonRes.iRibbonSegment;
            vDir = m_VelocityDir;
            vPos = m_RibbonRes.vEmitterStartPos + m_Velocity * iTime;
        }
    }

    protected void InitRibbon(int iIndex)
    {
        Color32 dwMul;

        m_SegsArray[iIndex].dwOriginColor = CalcRibbonColor(iIndex);
        dwMul = GetKeyframeColor(0);
        m_SegsArray[iIndex].dwColor = MathSystem.MultiplyColor(m_SegsArray[iIndex].dwOriginColor, dwMul);
        m_SegsArray[iIndex].fTopWidth = CalcRibbonWidth(iIndex);
        m_SegsArray[iIndex].fBottomWidth = CalcRibbonWidth(iIndex + 1);
        CalcSegmentPosDir(iIndex, ref m_SegsArray[iIndex].vPosition, ref m_SegsArray[iIndex].vYAxis);

        // The rest position is kept so each wave offsets from it instead of adding to previous
        // waves.
        m_SegsArray[iIndex].vDestPosition = m_SegsArray[iIndex].vPosition;
        m_SegsArray[iIndex].vXAxis = Vector3.Cross(m_SegsArray[iIndex].vYAxis, 
                                        m_RibbonRes.vRibbonNormal);
    }

    protected void LightningWave()
    {
        // With 3 waves and 8 segments, the phase range is 4π, and each step is π/2 scaled by a
        // random factor from 0 to 2.
        float fMaxAngle = (m_RibbonRes.iLightningWaveCount - 1) * Mathf.PI * 2.0f;
        float fOffsetAngle = fMaxAngle / m_RibbonRes.iRibbonSegment;
        float fWaveRadius = 0;
        float fAngle = 2.0f * Mathf.PI;
        Vector3 vWave = Vector3.zero;
        Vector3 vAxis = Vector3.zero;
        Vector3 vTempAxis = Vector3.zero;
        Matrix4x4 mtxRot = Matrix4x4.identity;

        // Find a vector that is perpendicular to the velocity direction
        MathSystem.FindBestAxisVectors(ref m_VelocityDir, ref vAxis, ref vTempAxis);

        int i = 0;

        for (int j = 0; j < m_RibbonRes.iLightningCount; j++)
        {
            // Phase starts at 2π, so each strand's first point rolls a new wave and wraps to 0,
            // leaving that point at rest since sin(0) is 0.
            fAngle = 2.0f * Mathf.PI;

            for (int k = 0; k < m_RibbonRes.iRibbonSegment; k++)
            {
                // Past a full turn, a new amplitude is drawn between the swing limits. The
                // displacement direction is a perpendicular axis rotated by a random angle around
                // the velocity direction.
                if (fAngle >= 2.0f * Mathf.PI)
                {
                    // Random Generate a Wave
                    fWaveRadius = UnityEngine.Random.Range(m_RibbonRes.fLightningSwingMin,
                        m_RibbonRes.fLightningSwingMax);
                    float fRandAngle;

                    fRandAngle = UnityEngine.Random.Range(0.0f, 2.0f * Mathf.PI);

                    MathSystem.MatrixRotationAxis(ref mtxRot, 
                                    ref m_VelocityDir, fRandAngle);
                    vWave = mtxRot.MultiplyVector(vAxis);
                    fAngle -= 2.0f * Mathf.PI;
                }

                float fAmon = Mathf.Sin(fAngle) * fWaveRadius;

                m_SegsArray[i].vPosition = m_SegsArray[i].vDestPosition + fAmon * vWave;
                if (k == m_RibbonRes.iRibbonSegment)
                    fAngle = 0.0f;
                else
                    fAngle += fOffsetAngle * UnityEngine.Random.Range(0.0f, 2.0f);
                i++;
            }
            // Skipping each strand's last point leaves it at its stored position and moves i to
            // the next strand's first point.
            i++;
        }
    }

    public override void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
    {
        base.UpdateEmitter(iActionIndex, dwTime, fDeltaTime);

        // The first pass places every point and records its distance to the predecessor as that
        // predecessor's height. Each point is copied to every other strand at stride
        // iRibbonSegment+1; with 4 segments, point 2 goes to 7 and 12.
        if (m_iSegsIndex == 0)
        {
            for (int i = 0; i <= m_RibbonRes.iRibbonSegment; i++)
            {
                InitRibbon(i);
                if (i > 0)
                {
                    float fHeight;

                    fHeight = (m_SegsArray[i].vPosition - m_SegsArray[i - 1].vPosition).magnitude;
                    m_SegsArray[i - 1].fHeight = fHeight;
                }
                int index = m_RibbonRes.iRibbonSegment + 1 + i;
                for (int j = 1; j < m_RibbonRes.iLightningCount; j++)
                {
                    m_SegsArray[index].Clone(m_SegsArray[i]);
                    index += m_RibbonRes.iRibbonSegment + 1;
                }
            }

            // Setting the wave tick to now makes the wave check fire on this same update.
            m_dwLastWaveTick = dwTime;
            m_dwTexAnimTick = dwTime + m_RibbonRes.dwTextureAnimCycle;
            m_iTextureIndex = 0;
            m_iSegsIndex = m_SegsArray.Length;
        }

        // The frame index advances once per dwTextureAnimCycle and wraps after columns*rows
        // frames.
        if (m_RibbonRes.dwTextureAnimCycle > 0)
        {
            if (dwTime >= m_dwTexAnimTick)
            {
                m_iTextureIndex++;
                if (m_iTextureIndex >= m_RibbonRes.iTextureColumns * m_RibbonRes.iTextureRows)
                {
                    m_iTextureIndex = 0;
                }
                m_dwTexAnimTick = dwTime + m_RibbonRes.dwTextureAnimCycle;
            }
        }

        if (m_dwLastWaveTick <= dwTime)
        {
            LightningWave();
            int dwTimeDelta;

            // Unity's integer Random.Range excludes the maximum, so the next wave comes between
            // the min cycle and one tick short of the max.
            dwTimeDelta = UnityEngine.Random.Range(m_RibbonRes.dwLightningCycleMin,
                            m_RibbonRes.dwLightningCycleMax);
            m_dwLastWaveTick = dwTime + dwTimeDelta;
        }

        if ((m_EmitterRes.dwKeyframeFlag & (int)(EKeyframeFlag.ColorInterpolate | EKeyframeFlag.AlphaInterpolate)) != 0)
        {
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

        // Holds the right U edge of the current cell; it moves along with the left edge when
        // cells change.
        float fTexCoordUStep = vCellOriginPoint.x + m_fTextureCoordUStep;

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

        int k = 0;

        for (int j = 0; j < m_RibbonRes.iLightningCount; j++)
        {

            // The width axis is taken once from each strand's first point and reused for all its
            // quads.
            vYAxis = m_SegsArray[k].vXAxis;
            vXAxis = m_SegsArray[k].vYAxis;

            if (m_RibbonRes.bBillboard)
            {
                vYAxis = Vector3.Cross(vBillboardAxis, vXAxis);
                vYAxis.Normalize();
            }

            vPos = m_SegsArray[k].vPosition - vYAxis * m_SegsArray[k].fTopWidth;
            vTestPos = m_SegsArray[k].vPosition + vYAxis * m_SegsArray[k].fTopWidth;

            for (int i = 0; i < m_RibbonRes.iRibbonSegment; i++)
            {
                m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 0] = vPos;
                m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 1] = vTestPos;

                Vector3 vSegmentEnd;
                // The far edge is simply the next point's displaced position, so quads follow the
                // wave directly. Colors and widths come from the near point.
                vSegmentEnd = m_SegsArray[k + 1].vPosition;

                vPos = vSegmentEnd - vYAxis * m_SegsArray[k].fBottomWidth;
                vTestPos = vSegmentEnd + vYAxis * m_SegsArray[k].fBottomWidth;

                m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 2] = vPos;
                m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 3] = vTestPos;

                m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 0] = m_SegsArray[k].dwColor;
                m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 1] = m_SegsArray[k].dwColor;
                m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 2] = m_SegsArray[k].dwColor;
                m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 3] = m_SegsArray[k].dwColor;

                m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 0] = vCellOriginPoint;
                m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 1] =
                            new Vector2(fTexCoordUStep, vCellOriginPoint.y);
                m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 2] =
                            vCellOriginPoint + new Vector2(0.0f, fTexCoordVStep);
                m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 3] =
                            new Vector2(fTexCoordUStep, vCellOriginPoint.y + fTexCoordVStep);

                m_DynamicMesh.m_iVertexIndex += 4;

                // The cell comes from the quad index within the strand, so each strand restarts at
                // cell 0. The right U edge moves with the left edge.
                if (iCellIndex < 0)
                {
                    int x;
                    int y;
                    int iList = i % iCellCount;
    
                    x = iList % m_EmitterRes.iTextureColumns;
                    y = iList / m_EmitterRes.iTextureColumns;
                    vCellOriginPoint.x = m_fTextureCoordUStep * x;
                    vCellOriginPoint.y = m_fTextureCoordVStep * y;
                    fTexCoordUStep = vCellOriginPoint.x + m_fTextureCoordUStep;
                }
                else
                {
                    if (!m_RibbonRes.bRibbonTextureTile)
                    {
                        vCellOriginPoint.y += fTexCoordVStep;
                    }
                }

                k++;
            }
            // Skips the strand's last point so k starts the next strand at its first point.
            k++;
        }
    }
}
