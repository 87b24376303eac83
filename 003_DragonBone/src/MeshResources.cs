/*
 * Builds flat XY meshes of tiled quads, every quad showing the same texture rectangle, and caches
 * each under a key made from all its arguments, so equal requests share one Mesh object. Tiling
 * counts below 1 are raised to 1 before the key is made, so 0 and 1 share an entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared plane meshes of the scene images, made once for each size, tiling and texture area.
/// </summary>
public class MeshResources
{
    private Dictionary<string, Mesh> m_XYPlanes = new Dictionary<string, Mesh>();

    /// <summary>
    /// A plane in XY centred on the origin: tilingX by tilingY tiles, each the size of area (in
    /// pixels of a textureWidth x textureHeight texture) and showing that area.
    /// </summary>
    public Mesh GetXYPlaneMesh(float textureWidth, float textureHeight, int tilingX, int tilingY, Rect area)
    {
        tilingX = Mathf.Max(1, tilingX);
        tilingY = Mathf.Max(1, tilingY);
        // For example, a 256x256 texture, 2x1 tiles and area (64,0,64,32) give the key
        // "256,256,2,1,64,0,64,32".
        string key = textureWidth + "," + textureHeight + "," + tilingX + "," + tilingY + "," + area.x + "," + area.y + "," + area.width + "," + area.height;
        Mesh mesh;
        // Unity's equality treats a destroyed mesh as null, so it is rebuilt and its entry
        // replaced.
        if (m_XYPlanes.TryGetValue(key, out mesh) && mesh != null)
        {
            return mesh;
        }

        // Pixels become uv: area x 64 and width 64 on a 256-wide texture give u from 0.25 to 0.5.
        Vector2 uvMin = new Vector2(area.x / textureWidth, area.y / textureHeight);
        Vector2 uvMax = new Vector2((area.x + area.width) / textureWidth, (area.y + area.height) / textureHeight);
        // Centres the grid: two 64-wide tiles give left -64, so it spans -64 to 64.
        float left = -area.width * tilingX * 0.5f;
        float bottom = -area.height * tilingY * 0.5f;

        int quads = tilingX * tilingY;
        Vector3[] vertices = new Vector3[quads * 4];
        Vector2[] uvs = new Vector2[quads * 4];
        int[] triangles = new int[quads * 6];
        int v = 0;
        for (int y = 0; y < tilingY; y++)
        {
            for (int x = 0; x < tilingX; x++)
            {
                float x0 = left + x * area.width;
                float y0 = bottom + y * area.height;
                vertices[v] = new Vector3(x0, y0, 0);
                vertices[v + 1] = new Vector3(x0 + area.width, y0, 0);
                vertices[v + 2] = new Vector3(x0 + area.width, y0 + area.height, 0);
                vertices[v + 3] = new Vector3(x0, y0 + area.height, 0);
                uvs[v] = new Vector2(uvMin.x, uvMin.y);
                uvs[v + 1] = new Vector2(uvMax.x, uvMin.y);
                uvs[v + 2] = new Vector2(uvMax.x, uvMax.y);
                uvs[v + 3] = new Vector2(uvMin.x, uvMax.y);
                // Six indices per quad. The order v, v+2, v+1 runs clockwise when seen from -z, so
                // the front face points at a camera looking along +z.
                int t = v / 4 * 6;
                triangles[t] = v;
                triangles[t + 1] = v + 2;
                triangles[t + 2] = v + 1;
                triangles[t + 3] = v;
                triangles[t + 4] = v + 3;
                triangles[t + 5] = v + 2;
                v += 4;
            }
        }

        mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.triangles = triangles;
        mesh.RecalculateBounds();
        m_XYPlanes[key] = mesh;
        return mesh;
    }
}
