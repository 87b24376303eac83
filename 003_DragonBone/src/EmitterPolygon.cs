/*
 * Drives an emitter that draws a whole mesh, a column/cone or a sphere built by MeshFactory, for
 * each live instance rather than a quad per particle. Instances are pooled stEmitterPolygonDef
 * nodes in a list headed by m_PolygonHead. UpdateEmitter frees expired instances, emits a
 * staggered batch whenever the emission timer is reached, and samples keyframes for angle, axis,
 * scale and colour of started instances. Render then issues one Graphics.DrawMesh per visible
 * instance. Create must run first, since it builds the mesh and material.
 */
using System.IO;
using UnityEngine;

//! 表面 Render
public class stEmitterPolygonDef
{
    /// <summary>
    /// Times in dwTime units: the instance is skipped until dwStartTick and freed once dwEndTick is
    /// reached.
    /// </summary>
    public int                  dwStartTick;    
    public int                  dwEndTick;
    public Color32              dwColor;
    /// <summary>
    /// False until the first update at or after dwStartTick; Render skips hidden instances.
    /// </summary>
    public bool                 bVisible;       
    public Vector3              vPosition;
    public Vector3              vRotateAxis;     //R: Keyframe rotation
    /// <summary>
    /// Degrees for Quaternion.AngleAxis, accumulated from the keyframed rotation velocity.
    /// </summary>
    public float                fAngle;
    public Vector3              vScale;
    public stEmitterPolygonDef  Next;
}

public class EmitterPolygon : EmitterBaseInstance
{
    protected Mesh                          m_PolygonMesh;
    protected EmitterPolygonResource        m_PolygonRes;
    protected Material                      m_RenderMaterial;
    protected stEmitterPolygonDef           m_PolygonHead;
    /// <summary>
    /// Live instance count, compared with iLivingCount to size each emission batch.
    /// </summary>
    protected int                           m_iEmitterCount;

    public EmitterPolygon() { }

    public override void Create(UserResourceBase emitterRes, EffectRenderElement parent)
    {
        base.Create(emitterRes, parent);
        m_PolygonRes = emitterRes as EmitterPolygonResource;
        // CreatePolygon calls FreeResource first, so it also clears instances left from an earlier
        // use.
        CreatePolygon();

        m_iEmitterCount = 0;
    }

    public override void FreeResource()
    {
        m_PolygonMesh = null;
        m_RenderMaterial = null;

        while (m_PolygonHead != null)
        {
            stEmitterPolygonDef pPolygon = m_PolygonHead.Next;
            EffectManager.Instance.FreeEmitterPolygonDef(m_PolygonHead);
            m_PolygonHead = pPolygon;
        }
        m_iEmitterCount = 0;
    }

    private void CreatePolygon()
    {
        this.FreeResource();

        Vector3 vRotate = Vector3.zero;

        // Only PolygonCone and PolygonSphere build a mesh; for other types m_PolygonMesh stays
        // null after FreeResource.
        if (m_PolygonRes.EmitterType == (int)EEmitterType.PolygonCone)
        {
            m_PolygonMesh = MeshFactory.Instance.CreateColumnMesh
                (
                m_PolygonRes.fPolygonConeTopRadius,
                m_PolygonRes.fPolygonConeBottomRadius,
                m_PolygonRes.fPolygonConeHeight,
                m_PolygonRes.iPolygonConeSegment,
                m_PolygonRes.bPolygonConeClose > 0
                );
        }
        else if (m_PolygonRes.EmitterType == (int)EEmitterType.PolygonSphere)
        {
            m_PolygonMesh = MeshFactory.Instance.CreateSphereMesh
                (
                m_PolygonRes.fPolygonSphereRadius,
                m_PolygonRes.iPolygonSphereAxisSegment,
                m_PolygonRes.iPolygonSphereHeightSegment,
                m_PolygonRes.iPolygonSphereHalf > 0,
                m_PolygonRes.iPolygonSphereUVCover > 0
                );
        }
        vRotate.x = Mathf.Deg2Rad * m_PolygonRes.iPolygonRotateX;
        vRotate.y = Mathf.Deg2Rad * m_PolygonRes.iPolygonRotateY;

        //! Material
        m_RenderMaterial = UserResourceManager.Instance.CreateMaterial(m_EmitterRes.MaterialFileName, m_EmitterRes.DiffuseTextureName);
    }

    public override void UpdateEmitter(int iActionIndex, int dwTime, float fDeltaTime)
    {
        base.UpdateEmitter(iActionIndex, dwTime, fDeltaTime);

        //! 删除旧的发射粒子
        {
            stEmitterPolygonDef pLastPolygon = null;

            // Same unlinking walk as the particle emitter: the trailing pointer lets a freed node
            // be bypassed, or the head moved past it.
            stEmitterPolygonDef pPolygon = m_PolygonHead;
            stEmitterPolygonDef pNextPolygon;
            while (pPolygon != null)
            {
                pNextPolygon = pPolygon.Next;
                if (pPolygon.dwEndTick <= dwTime)
                {
                    EffectManager.Instance.FreeEmitterPolygonDef(pPolygon);

                    if (pLastPolygon != null)
                        pLastPolygon.Next = pNextPolygon;
                    else
                        m_PolygonHead = pNextPolygon;

                    m_iEmitterCount--;
                }
                else
                    pLastPolygon = pPolygon;

                pPolygon = pNextPolygon;
            }
        }

        //! 发射粒子
        { 
            // m_dwEmitterTime holds the next emission time. Reaching it schedules the following
            // one dwEmissionLifeCycle later and fills every free slot at once.
            if (dwTime >= m_dwEmitterTime)
            {
                m_dwEmitterTime = dwTime + m_PolygonRes.dwEmissionLifeCycle;

                // Limit 5 with 2 alive emits 3.
                int iRestNumber = m_PolygonRes.iLivingCount - m_iEmitterCount;
                // Start times within a batch are staggered by 1000/fEmitterRatio, floored: a ratio
                // of 4 gives 250, so three instances start at t, t+250 and t+500.
                int iEmitterDelta = Mathf.FloorToInt(1000f / m_PolygonRes.fEmitterRatio);

                int dwStartTime = dwTime;
                for (int i = 0; i < iRestNumber; i++)
                {
                    stEmitterPolygonDef pPolygon = EffectManager.Instance.GetFreeEmitterPolygonDef();
                    if (pPolygon != null)
                    {   
                        pPolygon.dwStartTick = dwStartTime;
                        pPolygon.fAngle = 0f;
                        pPolygon.vPosition = Vector3.zero;
                        pPolygon.bVisible = false;
                        pPolygon.vScale = Vector3.one;
                        pPolygon.vRotateAxis = Vector3.up;
                        // The starting colour comes from the first colour key.
                        pPolygon.dwColor = GetKeyframeColor(0);

                        //! LifeCycle == 0 表示永久
                        if (m_PolygonRes.dwEmissionLifeCycle == 0)
                            pPolygon.dwEndTick = int.MaxValue;
                        else
                            pPolygon.dwEndTick = pPolygon.dwStartTick + m_dwLifeCycle;
                        
                        // Each later instance in the batch starts one delta after the previous
                        // one.
                        dwStartTime += iEmitterDelta;

                        //! 插入粒子定义链
                        pPolygon.Next = m_PolygonHead;
                        m_PolygonHead = pPolygon;

                        m_iEmitterCount++;
                    }
                }
            }
        }

        //! 更新每一个Polygon
        {
            stEmitterPolygonDef pPolygon = m_PolygonHead;
            while (pPolygon != null)
            {
                // Staggered instances that have not started yet stay invisible and keep their
                // initial values.
                if (pPolygon.dwStartTick > dwTime)
                {
                    pPolygon = pPolygon.Next;
                    continue;
                }

                pPolygon.bVisible = true;
                // Age of this instance, so track and keyframes animate from its own start rather
                // than the emitter's.
                int dwFrameTime = dwTime - pPolygon.dwStartTick;

                Vector3 v3EmitterPos = m_PolygonRes.vEmitterStartPos;
                if (m_TrackRes != null)
                {
                    // The track offset for this age is added to the start position; the instance's
                    // rotation axis is also passed by ref.
                    CalcEmitterTranslate(dwFrameTime, ref v3EmitterPos, ref pPolygon.vRotateAxis);
                    v3EmitterPos += m_PolygonRes.vEmitterStartPos;
                }

                if (m_PolygonRes.dwKeyframeFlag != 0)
                {//! 关键帧动画
                    int iOldIndex = 0;
                    int iNewIndex = 1;
                    float fDeltaPos = 0f;
                    GetKeyframePosition(dwFrameTime, ref iOldIndex, ref iNewIndex, ref fDeltaPos);

                    {//! 旋转
                        if ((m_PolygonRes.dwKeyframeFlag & (int)EKeyframeFlag.RotatorInterpolate) != 0)
                        {
                            float fRotateVelocity = Mathf.Lerp(m_PolygonRes.fRotateVelocity[iOldIndex], m_PolygonRes.fRotateVelocity[iNewIndex], fDeltaPos);
                            // Wraps at most once per update: 370 becomes 10 and -365 becomes -5.
                            pPolygon.fAngle += fRotateVelocity * fDeltaTime;
                            if (pPolygon.fAngle > 360.0f)
                            {
                                pPolygon.fAngle -= 360.0f;
                            }
                            else if (pPolygon.fAngle < -360.0f)
                            {
                                pPolygon.fAngle += 360.0f;
                            }

                            // The rotation axis blends between the two key axes with Slerp.
                            pPolygon.vRotateAxis = Vector3.Slerp(m_PolygonRes.vRotateAxis[iOldIndex], m_PolygonRes.vRotateAxis[iNewIndex], fDeltaPos);
                        }
                    }

                    {//! 缩放
                        if ((m_PolygonRes.dwKeyframeFlag & (int)EKeyframeFlag.SizeInterpolate) != 0)
                        {
                            // Scale lerps between the two size keys component by component.
                            pPolygon.vScale = Vector3.Lerp(m_PolygonRes.vSize[iOldIndex], m_PolygonRes.vSize[iNewIndex], fDeltaPos);
                        }
                    }

                    {//! Color动画
                        if ((m_EmitterRes.dwKeyframeFlag & ((int)EKeyframeFlag.AlphaInterpolate | (int)EKeyframeFlag.ColorInterpolate)) != 0)
                        {//! Color 切换
                            pPolygon.dwColor = GetKeyframeColor(iOldIndex, iNewIndex, fDeltaPos, pPolygon.dwColor);
                        }
                    }
                }

                //! Update Position
                pPolygon.vPosition = v3EmitterPos;

                pPolygon = pPolygon.Next;
            }
        }
    }

    /// <summary>
    /// Draws each visible instance as the shared mesh with its own colour and transform. The
    /// billboard rotation turns the mesh's local up toward the camera and is computed once for all
    /// instances.
    /// </summary>
    public override void Render(Camera cam, ref Matrix4x4 parentMatrix, int iLayer)
    {
        stEmitterPolygonDef pPolygon = m_PolygonHead;
        Matrix4x4 polygonMatrix = Matrix4x4.identity;

        //! Emitter->WoldToCamera for Billboard. [cache]
        Vector3 vWorldToCamera = cam.transform.forward;
        Vector3 vPolygonUp = Vector3.up;
        // Rotates local up onto the direction toward the camera, which is opposite its forward
        // vector.
        Quaternion billboardRotator = Quaternion.FromToRotation(vPolygonUp, -vWorldToCamera);
        Matrix4x4 billboardMatrix = Matrix4x4.identity;
        billboardMatrix.SetTRS(Vector3.zero, billboardRotator, Vector3.one);
        // One property block is reused for all the draws in this call.
        MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();

        //! Matrix = WorldToCamera * localTotolWold * Parent->localtoworld * Emitter->local
        while (pPolygon != null)
        {
            if (!pPolygon.bVisible)
            {
                pPolygon = pPolygon.Next;
                continue;
            }

            // The colour goes into a property block that is copied by the DrawMesh
            // call issued just below.
            propertyBlock.SetColor("_Diffuse", pPolygon.dwColor);

            // The instance rotation is fAngle degrees about vRotateAxis.
            billboardRotator = Quaternion.AngleAxis(pPolygon.fAngle, pPolygon.vRotateAxis);
            polygonMatrix.SetTRS(pPolygon.vPosition, billboardRotator, pPolygon.vScale);

            // The billboard rotation is applied after the instance transform, so it also turns the
            // instance's position about the emitter origin.
            if (m_EmitterRes.bBillboard)
                polygonMatrix = billboardMatrix * polygonMatrix;

            // parentMatrix is multiplied on the left, so it acts after the instance transform.
            polygonMatrix = parentMatrix * polygonMatrix;
            Graphics.DrawMesh(m_PolygonMesh, polygonMatrix, m_RenderMaterial, iLayer, null, 0, propertyBlock );

            pPolygon = pPolygon.Next;
        }
    }
}
