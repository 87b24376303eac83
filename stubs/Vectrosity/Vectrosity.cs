// Stand-in for Vectrosity (old API, global namespace): lines keep their points on a GameObject; nothing is rendered, so colour, widths and drawing change nothing.
using UnityEngine;

public enum LineType
{
    Continuous,
    Discrete,
}

public class VectorLine
{
    internal Vector3[] points3;

    GameObject _vectorObject;
    int _depth;

    public VectorLine(string lineName, Vector3[] linePoints, Material lineMaterial, float width)
        : this(lineName, linePoints, Color.white, lineMaterial, width, LineType.Discrete)
    {
    }

    public VectorLine(string lineName, Vector3[] linePoints, Color color, Material lineMaterial, float width)
        : this(lineName, linePoints, color, lineMaterial, width, LineType.Discrete)
    {
    }

    public VectorLine(string lineName, Vector3[] linePoints, Material lineMaterial, float width, LineType lineType)
        : this(lineName, linePoints, Color.white, lineMaterial, width, lineType)
    {
    }

    /// <summary>
    /// Only the points and a GameObject named "Vector " plus the line name are kept. The line type
    /// is dropped, so Continuous and Discrete lines act alike here. In Vectrosity, the type decides
    /// whether the points join as one path or as separate pairs.
    /// </summary>
    VectorLine(string lineName, Vector3[] linePoints, Color color, Material lineMaterial, float width, LineType lineType)
    {
        points3 = linePoints;
        _vectorObject = new GameObject("Vector " + lineName);
    }

    public GameObject vectorObject
    {
        get { return _vectorObject; }
    }

    public int depth
    {
        get { return _depth; }
        set { _depth = value; }
    }
}

public class VectorPoints : VectorLine
{
    public VectorPoints(string name, Vector3[] points, Material material, float width)
        : base(name, points, material, width)
    {
    }
}

public static class Vector
{
    public static void SetColor(VectorLine line, Color color)
    {
    }

    public static void SetWidths(VectorLine line, float[] lineWidths)
    {
    }

    public static void DrawLine3D(VectorLine line)
    {
    }

    public static void DrawPoints3D(VectorPoints points)
    {
    }

    public static void DestroyLine(ref VectorLine line)
    {
        if (line == null) return;
        Object.Destroy(line.vectorObject);
        line = null;
    }

    /// <summary>
    /// Fills the line's points with a cubic Bezier curve of the given segments from
    /// curvePoints = anchor1, control1, anchor2, control2.
    /// </summary>
    public static void MakeCurveInLine(VectorLine line, Vector3[] curvePoints, int segments)
    {
        Vector3 p0 = curvePoints[0], c0 = curvePoints[1], p1 = curvePoints[2], c1 = curvePoints[3];
        for (int i = 0; i <= segments && i < line.points3.Length; i++)
        {
            float t = (float)i / segments, u = 1f - t;
            line.points3[i] = p0 * (u * u * u) + c0 * (3f * u * u * t) + c1 * (3f * u * t * t) + p1 * (t * t * t);
        }
    }
}
