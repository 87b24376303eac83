using UnityEngine;

/// <summary>
/// A render element that draws one mesh with one material (MeshFilter and MeshRenderer on its
/// object).
/// </summary>
public class MeshRenderElement : RenderElement
{
    private MeshFilter m_Filter;
    private MeshRenderer m_Renderer;

    private void Prepare()
    {
        if (m_Filter == null)
        {
            m_Filter = GetComponent<MeshFilter>();
            if (m_Filter == null)
            {
                m_Filter = gameObject.AddComponent<MeshFilter>();
            }
        }
        if (m_Renderer == null)
        {
            m_Renderer = GetComponent<MeshRenderer>();
            if (m_Renderer == null)
            {
                m_Renderer = gameObject.AddComponent<MeshRenderer>();
            }
        }
    }

    public void SetMesh(Mesh mesh)
    {
        Prepare();
        m_Filter.sharedMesh = mesh;
    }

    public void SetMaterial(Material material)
    {
        Prepare();
        m_Renderer.sharedMaterial = material;
    }

    /// <summary>
    /// The texture of the material's "_Texture" slot (the scene shader's).
    /// </summary>
    public void SetTexture(Texture texture)
    {
        Prepare();
        if (m_Renderer.sharedMaterial != null)
        {
            m_Renderer.sharedMaterial.SetTexture("_Texture", texture);
        }
    }

    /// <summary>
    /// World-space corners of what is drawn; unchanged when nothing is.
    /// </summary>
    public void GetBounds(ref Vector3 vMin, ref Vector3 vMax)
    {
        Prepare();
        if (m_Filter.sharedMesh == null)
        {
            return;
        }
        Bounds bounds = m_Renderer.bounds;
        vMin = bounds.min;
        vMax = bounds.max;
    }
}
