/*
 * Runs a CPU particle emitter: each update frees particles whose end time has passed, emits new
 * ones at a rate-based count while the emission window is open, then advances every particle
 * either by column rules or by gravity and damping. Particles live in a singly linked list headed
 * by m_ParticleHead, with nodes taken from and returned to EffectManager's pool, and
 * m_iParticleNum tracks the list length. Create must run first, because it caches the resource and
 * builds the plane basis that particle setup and column updates read. Render then writes four
 * vertices per particle into the dynamic mesh, which the first update sizes for the living-count
 * limit.
 */
using System;
using UnityEngine;

public class EmitterParticle : EmitterBaseInstance 
{
    /// <summary>
    /// Number of nodes in the particle list: incremented on insert, decremented on expiry, reset by
    /// FreeResource, and compared with iLivingCount to cap emission.
    /// </summary>
    protected int                      m_iParticleNum;
    /// <summary>
    /// Fractional emission count carried from frame to frame, so low rates still emit over several
    /// frames; see GetEmitterCount.
    /// </summary>
    protected float                    m_fEmitterCountFraction;
    /// <summary>
    /// Head of the particle list; new particles are pushed at the front, so the list runs newest to
    /// oldest.
    /// </summary>
    protected stParticleDef            m_ParticleHead; 
    /// <summary>
    /// When true, billboarded particles in Render use their own vYAxis instead of camera up; it is
    /// only ever set to true here.
    /// </summary>
    protected bool                     m_bYAxisBillboardDisable;
    /// <summary>
    /// Normal of the plane that column and directional particles are oriented in; the X and Z axes
    /// below span that plane.
    /// </summary>
    protected Vector3                  m_vPlaneNormal;
    /// <summary>
    /// CalcPlaneXAxis and CalcPlaneAxis mix this axis with m_vPlaneZAxis by sin and cos of an angle
    /// to get a direction in the plane.
    /// </summary>
    protected Vector3                  m_vPlaneXAxis;
    protected Vector3                  m_vPlaneZAxis;
    protected EmitterParticleResource  m_ParticleRes;

    public EmitterParticle(){}

    public override void Create(UserResourceBase emitterRes, EffectRenderElement parent)
    {
        base.Create(emitterRes, parent);

        m_iParticleNum = 0;
        // The resource must be an EmitterParticleResource, because every later member reads
        // m_ParticleRes.
        m_ParticleRes = emitterRes as EmitterParticleResource;
        if (m_ParticleRes.bParticleRotateToMoveDir || m_ParticleRes.bYAxisBillboardDisable)
        {
            m_bYAxisBillboardDisable = true;
        }

        // Must run after m_ParticleRes is set, since the plane normal comes from the resource's
        // emitter type and direction.
        FindPlaneBestAxis();
    }

    /// <summary>
    /// Picks the plane normal by emitter type: Directional uses vDirectionDir, Column uses
    /// vColumnDir, any other type keeps world up; the two in-plane axes are then derived from it.
    /// </summary>
    private void FindPlaneBestAxis()
    {
        // Only directional emitters have their own plane normal; every other type uses world up.
        m_vPlaneNormal = Vector3.up;
        if (m_ParticleRes.EmitterType == (int)EEmitterType.Directional)
        {
            m_vPlaneNormal = m_ParticleRes.vDirectionDir;
        }
        else if (m_ParticleRes.EmitterType == (int)EEmitterType.Column)
        {
            m_vPlaneNormal = m_ParticleRes.vColumnDir;
        }
        // The normal is passed by ref along with the two output axes, so the helper may also
        // adjust it.
        MathSystem.FindBestAxisVectors(ref m_vPlaneNormal, ref m_vPlaneXAxis, ref m_vPlaneZAxis);
    }

    /// <summary>
    /// Returns every node to EffectManager's pool; Next is read before each node is handed back, so
    /// the walk never depends on a pooled node's state.
    /// </summary>
    public override void FreeResource()
    {
        while (m_ParticleHead != null)
        {
            stParticleDef pParticle = m_ParticleHead.Next;
            EffectManager.Instance.FreeEmitterParticleDef(m_ParticleHead);
            m_ParticleHead = pParticle;
        }
        m_iParticleNum = 0;
    }

    /// <summary>
    /// Converts the emission rate into a whole particle count for this frame and keeps the
    /// remainder. Example: fEmitterRatio 30 and delta 0.05 give 1.5, so 1 is emitted and 0.5 kept;
    /// the next such frame gives 1.5 + 0.5 = 2.0, so 2 are emitted and 0 kept.
    /// </summary>
    private int GetEmitterCount(int iCurrentCount, float fDeltaTime)
    {
        // At or above the living limit nothing is emitted, and the carried fraction is left as it
        // is.
        if (iCurrentCount >= m_ParticleRes.iLivingCount)
            return 0;

        float fEmitterCount = fDeltaTime * m_ParticleRes.fEmitterRatio + m_fEmitterCountFraction;
        int iCount = Mathf.FloorToInt(fEmitterCount);
        m_fEmitterCountFraction = fEmitterCount - iCount;

        // Clamps to the free slots: limit 10 with 8 alive and 5 computed gives 2. The surplus is
        // dropped, not carried.
        return Mathf.Min(iCount, m_ParticleRes.iLivingCount - iCurrentCount);
    }

    /// <summary>
    /// True from dwEmissionStartTime onward; a lifecycle of 0 means emission never stops. Otherwise
    /// the end bound is compared directly with dwTime: start 100 with lifecycle 500 emits at times
    /// 100 through 500 inclusive.
    /// </summary>
    private bool EnableEmissionParticle(int dwTime)
    {
        if (dwTime < m_ParticleRes.dwEmissionStartTime)
            return false;

        if (m_ParticleRes.dwEmissionLifeCycle == 0)
            return true;

        if (dwTime <= m_ParticleRes.dwEmissionLifeCycle)
            return true;

        return false;
    }

    /// <summary>
    /// Direction in the plane at the given angle: an angle of 0 gives m_vPlaneZAxis, since sin is 0
    /// and cos is 1.
    /// </summary>
    private void CalcPlaneXAxis(float fAngle, ref Vector3 vXAxis)
    {
        float fSinA = Mathf.Sin(fAngle);
        float fCosA = Mathf.Cos(fAngle);
        vXAxis = m_vPlaneXAxis * fSinA + m_vPlaneZAxis * fCosA;
    }

    /// <summary>
    /// Same in-plane X axis as CalcPlaneXAxis, plus a Y axis from the cross product, which is
    /// perpendicular to both that axis and the plane normal.
    /// </summary>
    protected void CalcPlaneAxis(float fAngle, ref Vector3 vXAxis, ref Vector3 vYAxis)
    {
        float fSinA = Mathf.Sin(fAngle);
        float fCosA = Mathf.Cos(fAngle);

        vXAxis = m_vPlaneXAxis * fSinA + m_vPlaneZAxis * fCosA;
        vYAxis = Vector3.Cross(vXAxis, m_vPlaneNormal);
    }

    /// <summary>
    /// Rejection sampling: draws a point in the box scaled by vSphereRadiusFactor and retries until
    /// it lies inside the unit sphere, so the result has length at most 1 and is not normalised.
    /// For example, a draw of (0.8, 0.7, 0.1) has sqrMagnitude 1.14 and is drawn again. A zero
    /// factor returns the zero vector at once.
    /// </summary>
    private Vector3 RandSphereDirection()
    {
        Vector3 v3Factor = m_ParticleRes.vSphereRadiusFactor;
        Vector3 v3Direction;
        do{
            v3Direction.x = UnityEngine.Random.Range(-v3Factor.x, v3Factor.x);
            v3Direction.y = UnityEngine.Random.Range(-v3Factor.y, v3Factor.y);
            v3Direction.z = UnityEngine.Random.Range(-v3Factor.z, v3Factor.z);
        }while(v3Direction.sqrMagnitude>1.0f);
        return v3Direction;
    }

    /// <summary>
    /// Expired particles are removed before emission, so freed slots count toward GetEmitterCount
    /// through m_iParticleNum. New particles get their first motion and keyframe update in this
    /// same call.
    /// </summary>
    public override void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
    {
        base.UpdateEmitter(iActionIndex, dwTime, fDeltaTime);

        // The mesh is created once, with four vertices for each possible living particle to match
        // the four that AddQuadrangle writes; iLivingCount 50 gives 200 vertices.
        if (m_DynamicMesh == null)
        {
            int vertexNum = m_ParticleRes.iLivingCount * 4;
            CreateDynamicMesh(vertexNum);
        }

        //! 删除旧的发射粒子
        stParticleDef pLastParticle = null;
        // pLastParticle trails the current node, so an expired node can be unlinked from its
        // predecessor, or from the head when it is first.
        stParticleDef pParticle = m_ParticleHead;
        stParticleDef pNextParticle;
        while (pParticle != null)
        {
            pNextParticle = pParticle.Next;
            // A particle whose end time equals the current time is removed in this frame.
            if (pParticle.dwEndTime <= dwTime)
            {
                EffectManager.Instance.FreeEmitterParticleDef(pParticle);

                if (pLastParticle != null)
                    pLastParticle.Next = pNextParticle;
                else
                    m_ParticleHead = pNextParticle;

                m_iParticleNum--;
            }
            else
                pLastParticle = pParticle;

            pParticle = pNextParticle;
        }

        //! 发射粒子
        int iCreateParticleCount = 0;
        Vector3 v3EmitterPos = m_ParticleRes.vEmitterStartPos;
        if(EnableEmissionParticle(dwTime))
            iCreateParticleCount = GetEmitterCount(m_iParticleNum, fDeltaTime);
        if (iCreateParticleCount > 0)
        {
            v3EmitterPos = m_ParticleRes.vEmitterStartPos;
            Vector3 v3EmitterScale = Vector3.one;
            // With a track resource, the emitter's position at dwTime replaces the start position.
            // It is sampled once and shared by all particles emitted this frame.
            if (m_TrackRes != null)
            {
                m_TrackRes.GetKeyTransformAtTime(dwTime, ref v3EmitterPos, ref v3EmitterScale);
            }
        }

        for (int i = 0; i < iCreateParticleCount; i++)
        {
            // The pool may return null; that particle is not created, and its slot stays free for
            // a later frame.
            pParticle = EffectManager.Instance.GetFreeEmitterParticleDef();
            if (pParticle != null)
            {
                pParticle.dwStartTime = dwTime;
                // With a zero life cycle, dwEndTime equals dwStartTime and the next update removes
                // the particle.
                pParticle.dwEndTime = pParticle.dwStartTime + m_dwLifeCycle;
	            // Texture cell choice: an animated texture starts at cell 0; otherwise a fixed
	            // cell is used when iTextureCellIndex is not -1; otherwise a random cell from 0 to
	            // columns*rows-1, since the int form of Random.Range excludes its maximum.
	            if (m_ParticleRes.dwTextureAnimCycle > 0)
	            {
		            pParticle.iTexCoordIndex = 0;
	            }
	            else if (m_ParticleRes.iTextureCellIndex != -1)
	            {
		            pParticle.iTexCoordIndex = m_ParticleRes.iTextureCellIndex;
	            }
	            else
	            {
		            pParticle.iTexCoordIndex = UnityEngine.Random.Range(0,  m_ParticleRes.iTextureColumns * m_ParticleRes.iTextureRows);
	            }
                // Default axes are set before InitParticle, which may replace vYAxis with the
                // velocity direction.
                pParticle.vYAxis = Vector3.up;
                pParticle.vXAxis = Vector3.left;
                InitParticle(pParticle, iActionIndex, dwTime);

                // InitParticle places the particle relative to the emitter, so the emitter
                // position is added afterwards.
                pParticle.vCurrentPosition += v3EmitterPos;

                //! 插入粒子定义链
                pParticle.Next = m_ParticleHead;
                m_ParticleHead = pParticle;
                m_iParticleNum++;
            }
        }        

        // Column particles have their positions rebuilt from column coordinates each frame; all
        // other types integrate speed in UpdateParticle.
        if (m_ParticleRes.EmitterType == (int)EEmitterType.Column)
            UpdateColumnParticle(iActionIndex, dwTime, fDeltaTime);
        else
            UpdateParticle(iActionIndex, dwTime, fDeltaTime);
    }

    /// <summary>
    /// Sets a new particle's colour, angle, size, local position and speed from the resource.
    /// Positions are relative to the emitter, and the caller adds the emitter position.
    /// </summary>
    protected void InitParticle(stParticleDef pParticle, int iActionIndex, int dwTime)
    {
        {//! color
            // With either random flag, the colour starts as opaque white and then RGB is
            // randomised, or, when only AlphaRandom is set, alpha alone. With ColorRandom set,
            // alpha stays 255. Without either flag, the first colour key is used as it is.
            if ((m_ParticleRes.dwKeyframeFlag & (byte)(EKeyframeFlag.ColorRandom | EKeyframeFlag.AlphaRandom)) != 0)
            {//! Color Change
                pParticle.dwColor = new Color32(255, 255, 255, 255);
                if ((m_ParticleRes.dwKeyframeFlag & (byte)EKeyframeFlag.ColorRandom) != 0)
                {
                    // Byte arguments select the int form of Random.Range, whose upper bound is
                    // exclusive: keys 100 and 200 give 100 to 199.
                    pParticle.dwColor.r = (Byte)UnityEngine.Random.Range(m_ParticleRes.Colorkeys[0].r, m_ParticleRes.Colorkeys[1].r);
                    pParticle.dwColor.g = (Byte)UnityEngine.Random.Range(m_ParticleRes.Colorkeys[0].g, m_ParticleRes.Colorkeys[1].g);
                    pParticle.dwColor.b = (Byte)UnityEngine.Random.Range(m_ParticleRes.Colorkeys[0].b, m_ParticleRes.Colorkeys[1].b);
                }
                else//! Alpha only
                {
                    pParticle.dwColor.a = (Byte)UnityEngine.Random.Range(m_ParticleRes.Colorkeys[0].a, m_ParticleRes.Colorkeys[1].a);
                }
            }
            else
            {
                pParticle.dwColor = m_ParticleRes.Colorkeys[0];
            }
        }

        {//! angle
            // The start angle is random only when rotation is keyframed; otherwise it is 0.
            if ((m_ParticleRes.dwKeyframeFlag & (int)EKeyframeFlag.RotatorInterpolate) != 0)
            {
                pParticle.fCurrentAngle = UnityEngine.Random.Range(0f, 360f);
            }
            else
            {
                pParticle.fCurrentAngle = 0f;
            }
        }

        {
            // The quad starts square. fOriginSize stays as the base that the size keyframes scale.
            pParticle.fOriginSize = UnityEngine.Random.Range(m_ParticleRes.fParticleSizeMin, m_ParticleRes.fParticleSizeMax);
            pParticle.fWidth = pParticle.fOriginSize;
            pParticle.fHeight = pParticle.fOriginSize;
        }

        //! New Position
        //! velocity
        float fVelocity = UnityEngine.Random.Range(m_ParticleRes.fParticleVelocityMin, m_ParticleRes.fParticleVelocityMax);
        // fVelocity is the speed magnitude and vVelocity the direction, which is not always unit
        // length; the two are multiplied at the end.
        Vector3 vVelocity = Vector3.zero;
        // Sphere: the position lies at a random radius between inner and outer along a random
        // direction. The velocity follows that direction, reversed when inner > outer so particles
        // move inward, unless a fixed vSphereVelocityDir is configured. Because vRandDir can be
        // shorter than 1, it also scales the speed.
        if (m_ParticleRes.EmitterType == (int)EEmitterType.Sphere)
        {
            Vector3 vRandDir = RandSphereDirection();
            // A near-zero configured direction means the random direction is used.
            if (m_ParticleRes.vSphereVelocityDir.sqrMagnitude <= float.Epsilon)
            {
                if (m_ParticleRes.fSphereInnerRadius > m_ParticleRes.fSphereOuterRadius)
                    vVelocity = -vRandDir;
                else
                    vVelocity = vRandDir;
            }
            else
            {
                vVelocity = m_ParticleRes.vSphereVelocityDir;
            }

            float fDelta = UnityEngine.Random.Range(m_ParticleRes.fSphereInnerRadius, m_ParticleRes.fSphereOuterRadius);
            pParticle.vCurrentPosition = fDelta * vRandDir;
        }
        else if (m_ParticleRes.EmitterType == (int)EEmitterType.Box)
        {
            // Box: the position is uniform inside plus or minus the extent. With no configured
            // direction, particles aim at a second random point in the box; with gravity that
            // point is 0 to 2*extent.y below the start height.
            vVelocity = m_ParticleRes.vBoxVelocityDir;
            pParticle.vCurrentPosition.x = UnityEngine.Random.Range(-m_ParticleRes.vBoxExtent.x, m_ParticleRes.vBoxExtent.x);
            pParticle.vCurrentPosition.y = UnityEngine.Random.Range(-m_ParticleRes.vBoxExtent.y, m_ParticleRes.vBoxExtent.y);
            pParticle.vCurrentPosition.z = UnityEngine.Random.Range(-m_ParticleRes.vBoxExtent.z, m_ParticleRes.vBoxExtent.z);
            if (vVelocity.sqrMagnitude <= float.Epsilon)
            {
                Vector3 v3DestPos;
                v3DestPos.x = UnityEngine.Random.Range(-m_ParticleRes.vBoxExtent.x, m_ParticleRes.vBoxExtent.x);
                if (m_ParticleRes.fParticleGravity != 0)
                {
                    v3DestPos.y = pParticle.vCurrentPosition.y - UnityEngine.Random.Range(0, 2 * m_ParticleRes.vBoxExtent.y);
                }
                else
                {
                    v3DestPos.y = UnityEngine.Random.Range(-m_ParticleRes.vBoxExtent.y, m_ParticleRes.vBoxExtent.y);
                }
                v3DestPos.z = UnityEngine.Random.Range(-m_ParticleRes.vBoxExtent.z, m_ParticleRes.vBoxExtent.z);
                Vector3 vDir = v3DestPos - pParticle.vCurrentPosition;
                vVelocity = vDir.normalized;
                // Start and target can coincide, for example with a zero extent; normalized then
                // yields zero, so up is used instead.
                if (vVelocity.sqrMagnitude <= float.Epsilon)
                    vVelocity = Vector3.up;
            }
        }
        else if (m_ParticleRes.EmitterType == (int)EEmitterType.Directional)
        {
            // Directional: a random radius tilts the direction. Its horizontal part is the
            // in-plane axis times the radius, and y is sqrt(1 - r*r), so for a radius up to 1 the
            // result has unit length. Example: r 0.6 gives a horizontal length of 0.6 and y 0.8.
            float fRadius = UnityEngine.Random.Range(0f, m_ParticleRes.fDirectionRadius);
            if (fRadius >= float.Epsilon)
            {
                float fAngle = UnityEngine.Random.Range(0f, 360f);
                CalcPlaneXAxis(fAngle, ref vVelocity);
                vVelocity *= fRadius;
                vVelocity.y = Mathf.Sqrt(1f - fRadius * fRadius);
            }
            else
            {
                // A radius below epsilon, including an fDirectionRadius of 0, uses the configured
                // direction unchanged.
                vVelocity = m_ParticleRes.vDirectionDir;
            }
            
            pParticle.vCurrentPosition = Vector3.zero;
        }
        else if (m_ParticleRes.EmitterType == (int)EEmitterType.Column)
        {
            // Column: the position is stored in column coordinates, x as the radius and y as the
            // height along the column, not in world space. UpdateColumnParticle turns it into a
            // world position every frame, and the random angle picks the spot around the axis.
            pParticle.fCurrentAngle = UnityEngine.Random.Range(0f, 360f);
            pParticle.vCurrentPosition.x = m_ParticleRes.fColumnRadius;
            pParticle.vCurrentPosition.y = UnityEngine.Random.Range(0f, m_ParticleRes.fColumnHeight);

            //! 配置开始速度方向轴
            CalcPlaneXAxis(pParticle.fCurrentAngle, ref vVelocity);
        }
        else
        {
            pParticle.vCurrentPosition = Vector3.zero;
        }

        // With rotate-to-move-direction, the particle's up axis follows its initial velocity;
        // Render reads it through m_bYAxisBillboardDisable.
        if (m_ParticleRes.bParticleRotateToMoveDir)
        {
            pParticle.vYAxis = vVelocity;
        }

        // Keeps the start local position; column particles build every later position from it.
        pParticle.vOriginPosition = pParticle.vCurrentPosition;
        
        // Final speed vector, for example direction (0, 1, 0) with fVelocity 3 gives (0, 3, 0).
        pParticle.vSpeed = vVelocity * fVelocity;
    }

    /// <summary>
    /// Updates column particles without integrating speed, so gravity and damping never apply.
    /// Keyframes animate colour, angle and size, and the position is rebuilt each frame from the
    /// stored radius and height.
    /// </summary>
    private void UpdateColumnParticle(int iActionIndex, int dwTime, float fDeltaTime)
    {
        if (m_ParticleHead == null)
            return;

        Vector3 v3EmitterPos = m_ParticleRes.vEmitterStartPos;
        stParticleDef pParticle = m_ParticleHead;
        while (pParticle != null)
        {
            // Particle age in dwTime units; it drives keyframe sampling and texture animation.
            int dwOffsetTime = dwTime - pParticle.dwStartTime;
            if (m_ParticleRes.dwKeyframeFlag != 0)
            {
                int iOldIndex = 0;
                int iNewIndex = 1;
                float fDeltaPos = 0f;
                // The index and blend outputs are used below as the two keys to lerp between and
                // the lerp factor.
                GetKeyframePosition(dwOffsetTime, ref iOldIndex, ref iNewIndex, ref fDeltaPos);

                if ((m_ParticleRes.dwKeyframeFlag & ((int)EKeyframeFlag.AlphaInterpolate | (int)EKeyframeFlag.ColorInterpolate)) != 0)
                {//! Color Change
                    pParticle.dwColor = GetKeyframeColor(iOldIndex, iNewIndex, fDeltaPos, pParticle.dwColor);
                }

                if ((m_ParticleRes.dwKeyframeFlag & (int)EKeyframeFlag.RotatorInterpolate) != 0)
                {
                    float fRotateVelocity = Mathf.Lerp(m_ParticleRes.fRotateVelocity[iOldIndex], m_ParticleRes.fRotateVelocity[iNewIndex], fDeltaPos);
                    pParticle.fCurrentAngle += fRotateVelocity * fDeltaTime;
                    // Wraps at most once per frame: 370 becomes 10, -365 becomes -5, and exactly
                    // 360 stays.
                    if (pParticle.fCurrentAngle > 360.0f)
                    {
                        pParticle.fCurrentAngle -= 360.0f;
                    }
                    else if (pParticle.fCurrentAngle < -360.0f)
                    {
                        pParticle.fCurrentAngle += 360.0f;
                    }

                    // Only non-billboard rendering reads the particle's vXAxis, so the rotated
                    // plane axes are computed just in that case.
                    if (m_ParticleRes.bBillboard == false)
                    {
                        CalcPlaneAxis(pParticle.fCurrentAngle, ref pParticle.vXAxis, ref pParticle.vYAxis);
                    }
                }

                if ((m_ParticleRes.dwKeyframeFlag & (int)EKeyframeFlag.SizeInterpolate) != 0)
                {
                    // Size keys scale the base size on each axis: base 2 with key x values 1 and 3
                    // at blend 0.5 gives width 4.
                    pParticle.fWidth = pParticle.fOriginSize * Mathf.Lerp(m_ParticleRes.vSize[iOldIndex].x, m_ParticleRes.vSize[iNewIndex].x, fDeltaPos);
                    pParticle.fHeight = pParticle.fOriginSize * Mathf.Lerp(m_ParticleRes.vSize[iOldIndex].y, m_ParticleRes.vSize[iNewIndex].y, fDeltaPos);
                }
            }

            if (m_ParticleRes.dwTextureAnimCycle > 0)
            {
                // The texture cell is based on age within each cycle. Floor gives each cell an
                // equal share of the cycle; for example, 4 cells at t 0.3 gives cell 1.
                var t = (float)(dwOffsetTime % m_ParticleRes.dwTextureAnimCycle) / (float)m_ParticleRes.dwTextureAnimCycle;
                // A negative age would give a negative remainder, and the clamp maps that to cell
                // 0.
                t = Mathf.Clamp(t, 0, 1);
                pParticle.iTexCoordIndex = Mathf.FloorToInt(t * (m_ParticleRes.iTextureColumns * m_ParticleRes.iTextureRows));
            }

            // Points from the column axis toward the particle at its current angle.
            Vector3 vParticleXAxis = Vector3.left;
            CalcPlaneXAxis(pParticle.fCurrentAngle, ref vParticleXAxis);
            
            // Without column velocities the position follows only the angle. With them, the radius
            // and height stored in vOriginPosition grow each frame; a horizontal velocity of 2
            // over a 0.5 delta adds 1 to the radius.
            if (m_ParticleRes.fColumnHorizontalVelocity == 0 && m_ParticleRes.fColumnVerticalVelocity == 0)
            {
                pParticle.vCurrentPosition = pParticle.vOriginPosition.x * vParticleXAxis;
                pParticle.vCurrentPosition += pParticle.vOriginPosition.y * m_ParticleRes.vColumnDir;
                // The up axis becomes the outward radial direction, and the non-billboard path in
                // Render draws the quad along it.
                pParticle.vYAxis = vParticleXAxis;
            }
            else
            {
                pParticle.vOriginPosition.x += m_ParticleRes.fColumnHorizontalVelocity * fDeltaTime;
                pParticle.vOriginPosition.y += m_ParticleRes.fColumnVerticalVelocity * fDeltaTime;
                pParticle.vCurrentPosition = pParticle.vOriginPosition.x * vParticleXAxis;
                pParticle.vCurrentPosition += pParticle.vOriginPosition.y * m_ParticleRes.vColumnDir;
                pParticle.vYAxis = vParticleXAxis;
            }
            // Column positions are placed relative to vEmitterStartPos.
            pParticle.vCurrentPosition += v3EmitterPos;
            pParticle = pParticle.Next;
        }
    }

    /// <summary>
    /// General update: gravity and damping change the speed, the speed moves the particle, then
    /// keyframes set colour, angle and size and the texture animation advances. It is virtual, so
    /// subclasses can replace it.
    /// </summary>
    public virtual void UpdateParticle(int iActionIndex, int dwFrameTime, float fDeltaTime)
    {
        if (m_ParticleHead == null)
            return;

        // Gravity is a downward world-y acceleration and damping a fixed loss of speed scaled by
        // delta time; both are computed once for all particles.
        Vector3 gravity = new Vector3(0f, -1.0f, 0f);
        Vector3 added = gravity * m_ParticleRes.fParticleGravity * fDeltaTime;
        float removed = m_ParticleRes.fParticleDampRatio * fDeltaTime;

        stParticleDef pParticle = m_ParticleHead;
        while (pParticle != null)
        {            
            int dwOffsetTime = dwFrameTime - pParticle.dwStartTime;

            //! 当前位置
            pParticle.vSpeed += added;
            if (removed != 0)
            {
                // Damping shortens the speed vector by removed and keeps its direction: speed 5
                // with removed 1 scales it by 4/5. A speed below epsilon is set to zero instead of
                // dividing by it.
                float fSpeed = pParticle.vSpeed.magnitude;
                float fNewSpeed = fSpeed - removed;
                if (fSpeed < float.Epsilon)
                {
                    pParticle.vSpeed = Vector3.zero;
                }
                else
                {
                    pParticle.vSpeed *= fNewSpeed / fSpeed;
                }
            }            
            // Moves the particle with the speed already updated by gravity and damping in this
            // frame.
            pParticle.vCurrentPosition += pParticle.vSpeed * fDeltaTime;


            //! 关键帧
            if (m_ParticleRes.dwKeyframeFlag != 0)
            {
                int iOldIndex = 0;
                int iNewIndex = 1;
                float fDeltaPos = 0f;
                GetKeyframePosition(dwOffsetTime, ref iOldIndex, ref iNewIndex, ref fDeltaPos);

                if ((m_ParticleRes.dwKeyframeFlag & ((int)EKeyframeFlag.AlphaInterpolate | (int)EKeyframeFlag.ColorInterpolate)) != 0)
                {//! Color Change
                    pParticle.dwColor = GetKeyframeColor(iOldIndex, iNewIndex, fDeltaPos, pParticle.dwColor);
                }

                // Only the angle changes here; for billboards with rotation flags, Render turns it
                // into axes.
                if ((m_ParticleRes.dwKeyframeFlag & (int)EKeyframeFlag.RotatorInterpolate) != 0)
                {
                    //! rotate
                    float fRotateVelocity = Mathf.Lerp(m_ParticleRes.fRotateVelocity[iOldIndex], m_ParticleRes.fRotateVelocity[iNewIndex], fDeltaPos);
                    pParticle.fCurrentAngle += fRotateVelocity * fDeltaTime;
                    if (pParticle.fCurrentAngle > 360.0f)
                    {
                        pParticle.fCurrentAngle -= 360.0f;
                    }
                    else if (pParticle.fCurrentAngle < -360.0f)
                    {
                        pParticle.fCurrentAngle += 360.0f;
                    }
                }

                if ((m_ParticleRes.dwKeyframeFlag & (int)EKeyframeFlag.SizeInterpolate) != 0)
                {//! Scale
                    pParticle.fWidth = pParticle.fOriginSize *  Mathf.Lerp(m_ParticleRes.vSize[iOldIndex].x, m_ParticleRes.vSize[iNewIndex].x, fDeltaPos);
                    pParticle.fHeight = pParticle.fOriginSize * Mathf.Lerp(m_ParticleRes.vSize[iOldIndex].y, m_ParticleRes.vSize[iNewIndex].y, fDeltaPos);
                }
            }

            if (m_ParticleRes.dwTextureAnimCycle > 0)
            {
                var t = (float)(dwOffsetTime % m_ParticleRes.dwTextureAnimCycle) / (float)m_ParticleRes.dwTextureAnimCycle;
                t = Mathf.Clamp(t, 0, 1);
                pParticle.iTexCoordIndex = Mathf.FloorToInt(t * (m_ParticleRes.iTextureColumns * m_ParticleRes.iTextureRows));
            }

            pParticle = pParticle.Next;
        }
    }

    /// <summary>
    /// Writes one quad at m_iVertexIndex and advances the index by 4. Vertices 0 and 1 lie on the
    /// vPos + vYAxis side and 2 and 3 on the vPos - vYAxis side, each offset by minus and plus
    /// vAxis, so the axis lengths are half extents. The arrays need room for four more entries.
    /// </summary>
    private void AddQuadrangle(Vector3 vPos, Vector3 vAxis, Vector3 vYAxis, Color32 dwColor, int iTextCoordIndex)
    {
        Vector3 v3Pos = vPos + vYAxis;
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex]		= v3Pos - vAxis;
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 1]	= v3Pos + vAxis;
        v3Pos = vPos - vYAxis;
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 2]	= v3Pos - vAxis;
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 3]	= v3Pos + vAxis;

        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex	    ]	= dwColor;
        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 1	]	= dwColor;
        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 2	]	= dwColor;
        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 3	]	= dwColor;

        // The cell index is read row-major: with 4 columns, cell 6 is column 2, row 1. The UVs
        // start at column*UStep and row*VStep and span one step each way.
        int iX = iTextCoordIndex % m_EmitterRes.iTextureColumns;
        int iY = iTextCoordIndex / m_EmitterRes.iTextureColumns;
        Vector2 v2UV;
        v2UV.x = m_fTextureCoordUStep * iX;
        v2UV.y = m_fTextureCoordVStep * iY;
        
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex	 ]	= v2UV;
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 1]	= new Vector2( v2UV.x + m_fTextureCoordUStep ,v2UV.y );
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 2]	= new Vector2( v2UV.x, v2UV.y + m_fTextureCoordVStep );
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 3]	= new Vector2( v2UV.x + m_fTextureCoordUStep, v2UV.y + m_fTextureCoordVStep );

        m_DynamicMesh.m_iVertexIndex += 4;
    }

    /// <summary>
    /// Like AddQuadrangle, but the quad spans from vbottom to vTop instead of being centred on a
    /// point. Render passes the particle position as the bottom and position + 2*height*up as the
    /// top, so the full height matches the centred quad.
    /// </summary>
    private void AddQuadrangleBottomFix(Vector3 vTop, Vector3 vAxis, Vector3 vbottom, Color32 dwColor, int iTextCoordIndex)
    {
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex] = vTop - vAxis;
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 1] = vTop + vAxis;

        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 2] = vbottom - vAxis;
        m_DynamicMesh.m_Vertexs[m_DynamicMesh.m_iVertexIndex + 3] = vbottom + vAxis;

        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex] = dwColor;
        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 1] = dwColor;
        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 2] = dwColor;
        m_DynamicMesh.m_Colors[m_DynamicMesh.m_iVertexIndex + 3] = dwColor;

        int iX = iTextCoordIndex % m_EmitterRes.iTextureColumns;
        int iY = iTextCoordIndex / m_EmitterRes.iTextureColumns;
        Vector2 v2UV;
        v2UV.x = m_fTextureCoordUStep * iX;
        v2UV.y = m_fTextureCoordVStep * iY;

        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex] = v2UV;
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 1] = new Vector2(v2UV.x + m_fTextureCoordUStep, v2UV.y);
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 2] = new Vector2(v2UV.x, v2UV.y + m_fTextureCoordVStep);
        m_DynamicMesh.m_UVs[m_DynamicMesh.m_iVertexIndex + 3] = new Vector2(v2UV.x + m_fTextureCoordUStep, v2UV.y + m_fTextureCoordVStep);

        m_DynamicMesh.m_iVertexIndex += 4;
    }

    /// <summary>
    /// Fills the dynamic mesh with one quad per particle, in list order. The camera's right, up and
    /// forward are used when billboarding or rotating to the move direction; otherwise fixed world
    /// axes are used.
    /// </summary>
    public override void Render(Camera cam, ref Matrix4x4 parentMatrix, int iLayer)
    {
        if (m_ParticleHead == null)
            return;

        Vector3 v3BillboardAxisX = Vector3.left;
        Vector3 v3BillboardAxisY = Vector3.up;
        Vector3 v3BillboardAxisZ = Vector3.forward;
        if (m_ParticleRes.bBillboard || m_ParticleRes.bParticleRotateToMoveDir)
        {
            v3BillboardAxisX = cam.transform.right;
            v3BillboardAxisY = cam.transform.up;
            v3BillboardAxisZ = cam.transform.forward;
        }

        stParticleDef pParticle = m_ParticleHead;
        while (pParticle != null)
        {
            int iTexIndex = pParticle.iTexCoordIndex;
            Vector3 v3Pos = pParticle.vCurrentPosition;

            if (m_ParticleRes.bBillboard)
            {
                if (m_bYAxisBillboardDisable)
                {
                    // Uses the particle's own up axis and makes X perpendicular to it and the
                    // camera forward, so the quad stretches along vYAxis while still facing the
                    // camera.
                    v3BillboardAxisY = pParticle.vYAxis;
                    v3BillboardAxisX = Vector3.Cross(v3BillboardAxisY, v3BillboardAxisZ);                    
                    v3BillboardAxisX.Normalize();

                }
                else if ((m_ParticleRes.dwKeyframeFlag & ((int)EKeyframeFlag.RotatorInterpolate | (int)EKeyframeFlag.RotateRandom)) != 0)
                {
                    // Rotated billboards get their axes from the particle angle.
                    EffectManager.Instance.GetAxis(pParticle.fCurrentAngle, ref v3BillboardAxisX, ref v3BillboardAxisY);
                }

                // Fixed particles stand on their position, with the bottom edge at v3Pos and the
                // top 2*height along the up axis.
                if (m_ParticleRes.bParticleFixed)
                {
                    AddQuadrangleBottomFix(v3Pos + 2 * pParticle.fHeight * v3BillboardAxisY, v3BillboardAxisX * pParticle.fWidth, v3Pos, pParticle.dwColor, iTexIndex);
                }
                else
                {
                    AddQuadrangle(v3Pos, v3BillboardAxisX * pParticle.fWidth, v3BillboardAxisY * pParticle.fHeight, pParticle.dwColor, iTexIndex);
                }
            }
            else//! xyz always as particle axis
            {
                // Without billboarding, the particle's stored axes are used, as set by
                // UpdateEmitter, InitParticle or the column update.
                if (m_ParticleRes.bParticleFixed)
                {
                    AddQuadrangleBottomFix(v3Pos + 2 * pParticle.fHeight * pParticle.vYAxis, pParticle.vXAxis * pParticle.fWidth, v3Pos, pParticle.dwColor, iTexIndex);
                }
                else
                {
                    AddQuadrangle(v3Pos, pParticle.vXAxis * pParticle.fWidth, pParticle.vYAxis * pParticle.fHeight, pParticle.dwColor, iTexIndex);
                }
            }

            pParticle = pParticle.Next;
        }
    }
}
