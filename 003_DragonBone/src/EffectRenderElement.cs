/*
 * A render element that plays one EffectResource. AttachUserResource creates an emitter instance
 * for each emitter sub-resource, and emitters request DynamicMesh buffers that are shared by
 * material. Each Update advances the effect clock in milliseconds and updates every emitter. It
 * then opens all meshes, lets each emitter write geometry into them, and closes each mesh, drawing
 * only those that received vertices through Graphics.DrawMesh.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectRenderElement : RenderElement
{
    protected EffectResource m_Resource;
    protected EmitterBaseInstance[] m_Emitters;
    protected float m_fLivingTime;

    protected List<DynamicMesh> m_DynamicMeshs = new List<DynamicMesh>();
    protected List<Material> m_Materials = new List<Material>();

    public TrackResource GetTrackResource(int iIndex)
    {
        return m_Resource.GetTrackResource(iIndex);
    }

    public override void AttachUserResource(UserResourceBase userRes)
    {
        m_Resource = userRes as EffectResource;
        if (m_Resource == null)
        {
            return;
        }

        List<EmitterBaseInstance> emitters = new List<EmitterBaseInstance>();
        for (int i = 0; i < m_Resource.iSubResourceCount; i++)
        {
            UserResourceBase subRes = m_Resource.GetSubResource(i);
            // A null sub-resource ends the scan; sub-resources of other types are skipped.
            if (subRes == null)
            {
                break;
            }

            EffectBaseResource emitterRes = subRes as EffectBaseResource;
            if (emitterRes == null)
            {
                continue;
            }

            EmitterBaseInstance emitterInstance = emitterRes.CreateEmitter();
            if (emitterInstance != null)
            {
                // Create runs while emitters are still being collected, so it can already call
                // back into this element through GetTrackResource.
                emitterInstance.Create(emitterRes, this);
                emitters.Add(emitterInstance);
            }
        }
        m_Emitters = emitters.ToArray();
    }

    /// <summary>
    /// m_Materials and m_DynamicMeshs are parallel lists; emitters that use the same material share
    /// one mesh whose capacity adds up, e.g. requests of 400 and 200 give one 600-vertex mesh.
    /// </summary>
    public DynamicMesh CreateDynamicMesh(string materialName, string textureName, int iRequestVertexCount)
    {
        Material mat = UserResourceManager.Instance.CreateMaterial(materialName, textureName);
        for (int i = 0; i < m_Materials.Count; i++)
        {
            if (m_Materials[i] == mat)
            {
                m_DynamicMeshs[i].AddVertexCount(iRequestVertexCount);
                return m_DynamicMeshs[i];
            }
        }

        m_Materials.Add(mat);
        DynamicMesh generatedMesh = new DynamicMesh();
        generatedMesh.Create(iRequestVertexCount, true);
        m_DynamicMeshs.Add(generatedMesh);
        return generatedMesh;
    }

    void Update()
    {
        m_fLivingTime += Time.deltaTime;
        // Effect time in whole milliseconds, e.g. 1.2345 s becomes tick 1234.
        int iCurTick = Mathf.FloorToInt(m_fLivingTime * 1000);
        for (int i = 0; i < m_Emitters.Length; i++)
        {
            m_Emitters[i].UpdateEmitter(0, iCurTick, Time.deltaTime);
        }

        for (int i = 0; i < m_DynamicMeshs.Count; i++)
        {
            // All meshes are rewound before any emitter renders, because several emitters may
            // write into the same mesh.
            m_DynamicMeshs[i].Begin();
        }

        int iLayer = 1;
        Matrix4x4 m = gameObject.transform.localToWorldMatrix;
        for (int i = 0; i < m_Emitters.Length; i++)
        {
            m_Emitters[i].Render(Camera.main, ref m, iLayer);
        }

        for (int i = 0; i < m_DynamicMeshs.Count; i++)
        {
            // End runs even for empty meshes so that last frame's vertices are cleared.
            m_DynamicMeshs[i].End();
            if (m_DynamicMeshs[i].m_iVertexIndex == 0)
            {
                continue;
            }

            UnityEngine.Graphics.DrawMesh(m_DynamicMeshs[i].GetMesh, gameObject.transform.localToWorldMatrix, m_Materials[i], iLayer);
        }
    }
}
