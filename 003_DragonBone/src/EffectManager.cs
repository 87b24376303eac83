/*
 * Two pieces of particle-rendering infrastructure. DynamicMesh wraps a Unity mesh with a fixed
 * vertex capacity that is refilled every frame: Create sets the capacity, Begin builds the mesh on
 * first use and rewinds the write index, AddQuadrangle copies vertices in, and End blanks stale
 * slots and uploads the arrays. EffectManager is a singleton set by Init. It keeps pooled polygon
 * and particle records on free lists linked through their Next fields, allocates each pool in one
 * block on first request, and turns an angle into a pair of billboard axes.
 */
using UnityEngine;


public class DynamicMesh
{
    private Mesh m_Mesh;
    /// <summary>
    /// Number of vertices written by the previous End, used to clear slots that were filled last
    /// frame but not this one.
    /// </summary>
    private int m_iLastUpdateVertex;
    protected int m_iMaxVertexCount;
    protected bool m_bQuadrangle;
    /// <summary>
    /// Next free vertex slot; after End it equals the number of vertices used this frame.
    /// </summary>
    public int m_iVertexIndex;

    public Vector3[] m_Vertexs;
    public Vector2[] m_UVs;
    public Color32[] m_Colors;

    public Mesh GetMesh
    {
        get
        {
            return m_Mesh;
        }
    }

    public void Release()
    {
        m_Vertexs = null;
        m_UVs = null;
        m_Colors = null;
        m_Mesh = null;
    }

    public void Create(int iMaxVertex, bool bQuadrangle)
    {
        m_iMaxVertexCount = iMaxVertex;
        m_bQuadrangle = bQuadrangle;
    }

    /// <summary>
    /// Growing the capacity drops the mesh and its arrays, so the next Begin rebuilds them at the
    /// new size and earlier contents are lost.
    /// </summary>
    public void AddVertexCount(int iAdd)
    {
        m_iMaxVertexCount += iAdd;
        if (m_Mesh != null)
        {
            this.Release();
        }
    }

    protected void CreateMesh()
    {
        m_Mesh = new Mesh();
        m_Vertexs = new Vector3[m_iMaxVertexCount];
        m_Colors = new Color32[m_iMaxVertexCount];
        m_UVs = new Vector2[m_iMaxVertexCount];

        for (int i = 0; i < m_iMaxVertexCount; i++)
        {
            // Every slot starts with all color channels and alpha at zero, so unfilled slots carry
            // zero alpha.
            m_Colors[i] = new Color32(0, 0, 0, 0);
        }
        m_iLastUpdateVertex = 0;

        // Tells Unity the mesh buffers will be updated often.
        m_Mesh.MarkDynamic();

        int[] indices = null;
        if (m_bQuadrangle == true)
        {
            // Quad mode takes indices for capacity / 4 quads from MeshFactory, e.g. 10 vertices
            // give 2 quads and leave the last 2 vertices unindexed.
            indices = MeshFactory.Instance.GetQuadrangleIndices(m_iMaxVertexCount / 4);
        }
        else
        {
            // Triangle mode rounds down to whole triangles, e.g. 10 vertices give 9 sequential
            // indices.
            indices = new int[m_iMaxVertexCount / 3 * 3];
            for (int i = 0; i < indices.Length; ++i)
            {
                indices[i] = i;
            }
        }

        m_Mesh.vertices = m_Vertexs;
        m_Mesh.uv = m_UVs;
        m_Mesh.colors32 = m_Colors;
        m_Mesh.SetIndices(indices, MeshTopology.Triangles, 0);
    }

    public void Begin()
    {
        m_iVertexIndex = 0;
        if (m_Mesh == null)
        {
            CreateMesh();
        }
    }

    /// <summary>
    /// Begin must run first so the mesh and arrays exist; TexCoords and clrs must each hold at
    /// least as many entries as Vertexs.
    /// </summary>
    public void AddQuadrangle(Vector3[] Vertexs, Vector2[] TexCoords, Color32[] clrs)
    {
        // A batch that would overflow capacity is dropped whole, not cut short.
        if (Vertexs.Length + m_iVertexIndex > m_Mesh.vertices.Length)
        {
            return;
        }
        for (int i = m_iVertexIndex; i < (m_iVertexIndex + Vertexs.Length); i++)
        {
            m_Vertexs[i] = Vertexs[i - m_iVertexIndex];
            m_Colors[i] = clrs[i - m_iVertexIndex];
            m_UVs[i] = TexCoords[i - m_iVertexIndex];
        }

        this.m_iVertexIndex += Vertexs.Length;
    }

    public void End()
    {
        // Example: 40 vertices last frame and 24 now clears the colors of slots 24 to 39; their
        // positions and UVs stay but draw with zero alpha.
        for (int i = m_iVertexIndex; i < m_iLastUpdateVertex; ++i)
        {
            m_Colors[i] = new Color32(0, 0, 0, 0);
        }

        m_iLastUpdateVertex = m_iVertexIndex;
        // Assigning the arrays again is what sends this frame's contents to the mesh.
        m_Mesh.vertices = m_Vertexs;
        m_Mesh.uv = m_UVs;
        m_Mesh.colors32 = m_Colors;
    }
}


public class EffectManager
{
    /// <summary>
    /// Set only by Init; Instance returns null before Init has run.
    /// </summary>
    static EffectManager instance;

    protected Vector3 m_InverseViewMatrixXAxis;
    protected Vector3 m_InverseViewMatrixYAxis;
    protected Vector3 m_InverseViewMatrixZAxis;

    protected stEmitterPolygonDef[] m_EmitterPolygonData;
    protected stEmitterPolygonDef m_EmitterPolygonFreeHead;

    protected stParticleDef[] m_EmitterParticleData;
    protected stParticleDef m_EmitterParticleFreeHead;

    /// <summary>
    /// Pool sizes; once every record is handed out, the Get methods return null.
    /// </summary>
    static int s_MaxPolygonDef = 1024;
    static int s_MaxParticleDef = 8192;

    public static EffectManager Instance
    {
        get
        {
            return EffectManager.instance;
        }
    }

    public void Init()
    {
        EffectManager.instance = this;

        m_InverseViewMatrixZAxis = Vector3.forward;
        m_InverseViewMatrixYAxis = Vector3.up;
        // The view axes are fixed world directions, with X pointing left.
        m_InverseViewMatrixXAxis = Vector3.left;
    }

    void MallocPolygonDef()
    {
        m_EmitterPolygonData = new stEmitterPolygonDef[s_MaxPolygonDef];
        for (int i = 0; i < s_MaxPolygonDef; ++i)
        {
            stEmitterPolygonDef pDef = new stEmitterPolygonDef();
            m_EmitterPolygonData[i] = pDef;
            // Each new record is pushed onto the head, so the list runs in reverse array order and
            // the first Get returns the last element.
            pDef.Next = m_EmitterPolygonFreeHead;
            m_EmitterPolygonFreeHead = pDef;
        }
    }

    public stEmitterPolygonDef GetFreeEmitterPolygonDef()
    {
        if (m_EmitterPolygonData == null)
        {
            MallocPolygonDef();
        }
        if (m_EmitterPolygonFreeHead == null)
        {
            return null;
        }

        stEmitterPolygonDef pDef = m_EmitterPolygonFreeHead;
        m_EmitterPolygonFreeHead = pDef.Next;
        // A record that is handed out has a null Next.
        pDef.Next = null;
        return pDef;
    }

    /// <summary>
    /// Each record must be returned only once; pushing it twice would put it on the list twice, so
    /// two later Gets could return the same record.
    /// </summary>
    public void FreeEmitterPolygonDef(stEmitterPolygonDef p)
    {
        p.Next = m_EmitterPolygonFreeHead;
        m_EmitterPolygonFreeHead = p;
    }

    void MallocParticleDef()
    {
        m_EmitterParticleData = new stParticleDef[s_MaxParticleDef];
        for (int i = 0; i < s_MaxParticleDef; ++i)
        {
            stParticleDef pDef = new stParticleDef();
            m_EmitterParticleData[i] = pDef;
            pDef.Next = m_EmitterParticleFreeHead;
            m_EmitterParticleFreeHead = pDef;
        }
    }

    public stParticleDef GetFreeEmitterParticleDef()
    {
        if (m_EmitterParticleData == null)
        {
            MallocParticleDef();
        }
        if (m_EmitterParticleFreeHead == null)
        {
            return null;
        }

        stParticleDef pDef = m_EmitterParticleFreeHead;
        m_EmitterParticleFreeHead = pDef.Next;
        pDef.Next = null;
        return pDef;
    }

    public void FreeEmitterParticleDef(stParticleDef p)
    {
        p.Next = m_EmitterParticleFreeHead;
        m_EmitterParticleFreeHead = p;
    }

    /// <summary>
    /// fAngle is in radians: with the default axes, 0 gives vXAxis = up and vYAxis = Cross(up,
    /// forward) = right, and π/2 gives vXAxis = left and vYAxis = up.
    /// </summary>
    public void GetAxis(float fAngle, ref Vector3 vXAxis, ref Vector3 vYAxis)
    {
        float fSin = Mathf.Sin(fAngle);
        float fCos = Mathf.Cos(fAngle);

        vXAxis = m_InverseViewMatrixXAxis * fSin + m_InverseViewMatrixYAxis * fCos;
        vYAxis = Vector3.Cross(vXAxis, m_InverseViewMatrixZAxis);
    }

    /// <summary>
    /// Drops both pools; the next Get allocates a fresh block, and records still held elsewhere no
    /// longer belong to any list.
    /// </summary>
    public void Release()
    {
        this.m_EmitterParticleFreeHead = null;
        this.m_EmitterPolygonFreeHead = null;
        this.m_EmitterParticleData = null;
        this.m_EmitterPolygonData = null;
    }
}
