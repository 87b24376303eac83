using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the index lists and shapes (column, sphere) that effect emitters draw with.
/// </summary>
public class MeshFactory
{
    static MeshFactory instance;

    private Dictionary<int, int[]> m_QuadrangleIndices = new Dictionary<int, int[]>();

    public static MeshFactory Instance
    {
        get
        {
            return MeshFactory.instance;
        }
    }

    public void Init()
    {
        MeshFactory.instance = this;
    }

    /// <summary>
    /// Triangle indices of quadCount quads of four vertices each (0,1,2 and 0,2,3 per quad).
    /// </summary>
    public int[] GetQuadrangleIndices(int quadCount)
    {
        int[] indices;
        if (m_QuadrangleIndices.TryGetValue(quadCount, out indices))
        {
            return indices;
        }
        indices = new int[quadCount * 6];
        for (int i = 0; i < quadCount; i++)
        {
            int v = i * 4;
            indices[i * 6] = v;
            indices[i * 6 + 1] = v + 1;
            indices[i * 6 + 2] = v + 2;
            indices[i * 6 + 3] = v;
            indices[i * 6 + 4] = v + 2;
            indices[i * 6 + 5] = v + 3;
        }
        m_QuadrangleIndices.Add(quadCount, indices);
        return indices;
    }

    /// <summary>
    /// A column (cylinder or cone) standing on the origin along +y: bottomRadius at y 0, topRadius
    /// at height, segment sides; close adds the two end caps.
    /// </summary>
    public Mesh CreateColumnMesh(float topRadius, float bottomRadius, float height, int segment, bool close)
    {
        segment = Mathf.Max(3, segment);
        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();

        // Side: one bottom and one top vertex per edge, the seam doubled for the uv wrap.
        for (int i = 0; i <= segment; i++)
        {
            float angle = Mathf.PI * 2 * i / segment;
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);
            vertices.Add(new Vector3(cos * bottomRadius, 0, sin * bottomRadius));
            vertices.Add(new Vector3(cos * topRadius, height, sin * topRadius));
            uvs.Add(new Vector2((float)i / segment, 0));
            uvs.Add(new Vector2((float)i / segment, 1));
        }
        for (int i = 0; i < segment; i++)
        {
            int b0 = i * 2, t0 = b0 + 1, b1 = b0 + 2, t1 = b0 + 3;
            triangles.AddRange(new int[] { b0, t0, t1, b0, t1, b1 });
        }

        if (close)
        {
            AddCap(vertices, uvs, triangles, 0, bottomRadius, segment, false);
            AddCap(vertices, uvs, triangles, height, topRadius, segment, true);
        }
        return BuildMesh(vertices, uvs, triangles);
    }

    private void AddCap(List<Vector3> vertices, List<Vector2> uvs, List<int> triangles, float y, float radius, int segment, bool up)
    {
        int centre = vertices.Count;
        vertices.Add(new Vector3(0, y, 0));
        uvs.Add(new Vector2(0.5f, 0.5f));
        for (int i = 0; i <= segment; i++)
        {
            float angle = Mathf.PI * 2 * i / segment;
            vertices.Add(new Vector3(Mathf.Cos(angle) * radius, y, Mathf.Sin(angle) * radius));
            uvs.Add(new Vector2(0.5f + Mathf.Cos(angle) * 0.5f, 0.5f + Mathf.Sin(angle) * 0.5f));
        }
        for (int i = 0; i < segment; i++)
        {
            int a = centre + 1 + i, b = a + 1;
            if (up)
                triangles.AddRange(new int[] { centre, b, a });
            else
                triangles.AddRange(new int[] { centre, a, b });
        }
    }

    /// <summary>
    /// A sphere of radius on the origin: axisSegment slices round the y axis, heightSegment rings
    /// from pole to pole (half: the upper half only). uvCover projects the texture once over the
    /// whole shape seen from above; otherwise it wraps round it (u by angle, v by height).
    /// </summary>
    public Mesh CreateSphereMesh(float radius, int axisSegment, int heightSegment, bool half, bool uvCover)
    {
        axisSegment = Mathf.Max(3, axisSegment);
        heightSegment = Mathf.Max(2, heightSegment);
        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();

        // Polar angle from the top pole: to PI, or PI / 2 for the half sphere.
        float maxPolar = half ? Mathf.PI * 0.5f : Mathf.PI;
        for (int h = 0; h <= heightSegment; h++)
        {
            float polar = maxPolar * h / heightSegment;
            float ringRadius = Mathf.Sin(polar) * radius;
            float y = Mathf.Cos(polar) * radius;
            for (int a = 0; a <= axisSegment; a++)
            {
                float angle = Mathf.PI * 2 * a / axisSegment;
                Vector3 pos = new Vector3(Mathf.Cos(angle) * ringRadius, y, Mathf.Sin(angle) * ringRadius);
                vertices.Add(pos);
                if (uvCover)
                    uvs.Add(new Vector2(0.5f + pos.x / (2 * radius), 0.5f + pos.z / (2 * radius)));
                else
                    uvs.Add(new Vector2((float)a / axisSegment, 1 - (float)h / heightSegment));
            }
        }
        int row = axisSegment + 1;
        for (int h = 0; h < heightSegment; h++)
        {
            for (int a = 0; a < axisSegment; a++)
            {
                int p0 = h * row + a, p1 = p0 + 1, q0 = p0 + row, q1 = q0 + 1;
                triangles.AddRange(new int[] { p0, p1, q1, p0, q1, q0 });
            }
        }
        return BuildMesh(vertices, uvs, triangles);
    }

    private Mesh BuildMesh(List<Vector3> vertices, List<Vector2> uvs, List<int> triangles)
    {
        Mesh mesh = new Mesh();
        mesh.vertices = vertices.ToArray();
        mesh.uv = uvs.ToArray();
        mesh.triangles = triangles.ToArray();
        mesh.RecalculateNormals();
        mesh.RecalculateBounds();
        return mesh;
    }
}
