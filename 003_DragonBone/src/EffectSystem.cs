/*
 * Shared math for the effect code: MathSystem offers static helpers for box corners, axis
 * rotations, perpendicular axes, transformed bounds and colors packed as ARGB uints. Interpolation
 * gives Hermite, quadratic and cubic curve points and tangents for Vector3 and Vector2. MathSystem
 * is also a singleton set only by Init, which seeds the one-entry cache that UintToColor keeps in
 * static fields.
 */
using System;
using UnityEngine;


public class MathSystem
{

    /// <summary>
    /// Stays null until some MathSystem has had Init called; the static helpers do not need it.
    /// </summary>
    private static MathSystem instance = null;
    public static MathSystem Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Seeds the cache with uint.MaxValue and opaque white, which is what that value decodes to, so
    /// the cache is consistent from the first lookup.
    /// </summary>
    public void Init()
    {
        instance = this;
        sLastuiColor = uint.MaxValue;
        sLastFloatColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }
    public void Update()
    {
    }
    /// <summary>
    /// Bit 0 of iIndex picks max x, bit 1 max y and bit 2 max z; for example 5 (binary 101) gives
    /// (max.x, min.y, max.z). Indexes outside 0..7 return the origin.
    /// </summary>
    public static Vector3 GetBoundsVertex(ref Bounds bounds, int iIndex)
    {
        switch (iIndex)
        {
            case 0: return new Vector3(bounds.min.x, bounds.min.y, bounds.min.z);
            case 1: return new Vector3(bounds.max.x, bounds.min.y, bounds.min.z);
            case 2: return new Vector3(bounds.min.x, bounds.max.y, bounds.min.z);
            case 3: return new Vector3(bounds.max.x, bounds.max.y, bounds.min.z);
            case 4: return new Vector3(bounds.min.x, bounds.min.y, bounds.max.z);
            case 5: return new Vector3(bounds.max.x, bounds.min.y, bounds.max.z);
            case 6: return new Vector3(bounds.min.x, bounds.max.y, bounds.max.z);
            case 7: return new Vector3(bounds.max.x, bounds.max.y, bounds.max.z);
        }
        return new Vector3(0, 0, 0);
    }

    /// <summary>
    /// fAngle is in radians, as Mathf.Sin and Mathf.Cos take radians. The terms are the transpose
    /// of the column-vector rotation, so MultiplyVector turns by minus fAngle: axis (0,0,1) and a
    /// quarter turn map (1,0,0) to (0,-1,0).
    /// </summary>
    public static void MatrixRotationAxis(ref Matrix4x4 m, ref Vector3 vAxis, float fAngle)
    {
        Vector3 vAx = vAxis.normalized;
        float fSinAngle = Mathf.Sin(fAngle);
        float fCosAngle = Mathf.Cos(fAngle);

        float x = vAx.x;
        float y = vAx.y;
        float z = vAx.z;
        m.m00 = x * x * (1.0f - fCosAngle) + fCosAngle;
        m.m01 = x * y * (1.0f - fCosAngle) + z * fSinAngle;
        m.m02 = x * z * (1.0f - fCosAngle) - y * fSinAngle;
        m.m03 = 0.0f;

        m.m10 = y * x * (1.0f - fCosAngle) - z * fSinAngle;
        m.m11 = y * y * (1.0f - fCosAngle) + fCosAngle;
        m.m12 = y * z * (1.0f - fCosAngle) + x * fSinAngle;
        m.m13 = 0.0f;

        m.m20 = z * x * (1.0f - fCosAngle) + y * fSinAngle;
        m.m21 = z * y * (1.0f - fCosAngle) - x * fSinAngle;
        m.m22 = z * z * (1.0f - fCosAngle) + fCosAngle;
        m.m23 = 0.0f;

        m.m30 = 0.0f;
        m.m31 = 0.0f;
        m.m32 = 0.0f;
        m.m33 = 1.0f;
    }

    /// <summary>
    /// Gives two unit axes at right angles to vNormal and to each other. The first starts from the
    /// world axis least along the normal, so a normal of up gives the X and Z axes. vNormal is read
    /// only and may have any non-zero length.
    /// </summary>
    public static void FindBestAxisVectors(ref Vector3 vNormal, ref Vector3 vAxis1, ref Vector3 vAxis2)
    {
        Vector3 vN = vNormal.normalized;
        float fX = Mathf.Abs(vN.x);
        float fY = Mathf.Abs(vN.y);
        float fZ = Mathf.Abs(vN.z);
        // Ties go to X first, then Z before Y: a normal of (1,1,0) has fX equal to fY and fZ of
        // zero, so forward is chosen.
        if (fX <= fY && fX <= fZ)
        {
            vAxis1 = Vector3.right;
        }
        else if (fZ <= fY)
        {
            vAxis1 = Vector3.forward;
        }
        else
        {
            vAxis1 = Vector3.up;
        }
        // Removes the part of the chosen axis that lies along the normal, leaving a unit vector at
        // right angles to it.
        vAxis1 = (vAxis1 - vN * Vector3.Dot(vAxis1, vN)).normalized;
        vAxis2 = Vector3.Cross(vAxis1, vN);
    }

    /// <summary>
    /// Returns the axis-aligned box enclosing srcBounds after mat. The center goes through
    /// MultiplyPoint so translation applies; the eight corner offsets go through MultiplyVector and
    /// the largest absolute value per axis becomes the extents. Example: extents (1,2,0) under a
    /// quarter turn about Z become (2,1,0).
    /// </summary>
    public static Bounds MultiplyBounds(Bounds srcBounds, Matrix4x4 mat)
    {
        float[] ext_mul = { -1, 1 };

        Bounds newBounds = new Bounds();
        newBounds.center = mat.MultiplyPoint(srcBounds.center);
        newBounds.extents = Vector3.zero;//minimize
        for (int x = 0; x < 2; ++x)
        {
            for (int y = 0; y < 2; ++y)
            {
                for (int z = 0; z < 2; ++z)
                {

                    Vector3 extPos = mat.MultiplyVector(new Vector3(
                        ext_mul[x] * srcBounds.extents.x,
                        ext_mul[y] * srcBounds.extents.y,
                        ext_mul[z] * srcBounds.extents.z
                        ));
                    extPos.x = Mathf.Abs(extPos.x);
                    extPos.y = Mathf.Abs(extPos.y);
                    extPos.z = Mathf.Abs(extPos.z);

                    newBounds.extents = Vector3.Max(newBounds.extents, extPos);//to get the max      
                }
            }
        }
        return newBounds;
    }

    /// <summary>
    /// Blends each byte channel in fixed point, with f in 0..1 scaled to 0..256: f of 0 returns a,
    /// 1 returns b, and 0.5 blends 0 and 255 into (255*128)&gt;&gt;8 = 127. The shifts bind after
    /// the additions, so each sum is divided by 256 before moving back into place.
    /// </summary>
    public static uint InterpolateColor(uint a, uint b, float f)
    {
        uint iFactor = (uint)(f * 256.0f);

        uint c = (a & 0x000000ff) * (256 - iFactor) + (b & 0x000000ff) * (iFactor) >> 8;
        c |= ((a >> 8) & 0x000000ff) * (256 - iFactor) + ((b >> 8) & 0x000000ff) * (iFactor) >> 8 << 8;
        c |= (uint)(((a >> 16) & 0x000000ff) * (256 - iFactor) + ((b >> 16) & 0x000000ff) * (iFactor) >> 8 << 16);
        c |= (uint)(((a >> 24) & 0x000000ff) * (256 - iFactor) + ((b >> 24) & 0x000000ff) * (iFactor) >> 8 << 24);
        return c;
    }
    /// <summary>
    /// Treats 255 as one in each channel: 255 with 128 stays 128, 128 with 128 gives 64. The
    /// largest product, 65025, fits easily in a uint.
    /// </summary>
    public static uint MultiplyColor(uint a, uint b)
    {
        uint c = ((a & 0x000000ff) * (b & 0x000000ff) / 255);
        uint d = ((a >> 8 & 0x000000ff) * (b >> 8 & 0x000000ff) / 255) << 8;
        uint e = ((a >> 16 & 0x000000ff) * (b >> 16 & 0x000000ff) / 255) << 16;
        uint f = ((a >> 24 & 0x000000ff) * (b >> 24 & 0x000000ff) / 255) << 24;
        return c | d | e | f;
    }
    public static Color32 MultiplyColor(Color32 a, Color32 b)
    {
        Color32 c;
        c.a = (byte)(a.a * b.a / 255);
        c.r = (byte)(a.r * b.r / 255);
        c.g = (byte)(a.g * b.g / 255);
        c.b = (byte)(a.b * b.b / 255);
        return c;
    }
    /// <summary>
    /// Packs as ARGB with alpha in the top byte, the layout the ARGB accessors and UintToColor read
    /// back; Color(1,0,0,1) gives 0xFFFF0000.
    /// </summary>
    public static uint ColorToUnit(Color clr)
    {
        uint uiColor = 0;
        uiColor |= (uint)(Mathf.RoundToInt(clr.a * 255) << 24);
        uiColor |= (uint)(Mathf.RoundToInt(clr.r * 255) << 16);
        uiColor |= (uint)(Mathf.RoundToInt(clr.g * 255) << 8);
        uiColor |= (uint)(Mathf.RoundToInt(clr.b * 255));
        return uiColor;
    }

    public static byte ARGBRed(uint uc)
    {
        return (byte)((uc & 0x00ff0000) >> 16);
    }
    public static byte ARGBGreen(uint uc)
    {
        return (byte)((uc & 0x0000ff00) >> 8);
    }
    public static byte ARGBBlue(uint uc)
    {
        return (byte)((uc & 0x000000ff));
    }
    public static byte ARGBAlpha(uint uc)
    {
        return (byte)((uc & 0xff000000) >> 24);
    }
    public static Color32 UintToColor32(uint uc)
    {
        Color32 color32 = new Color32(ARGBRed(uc), ARGBGreen(uc), ARGBBlue(uc), ARGBAlpha(uc));
        return color32;
    }

    public static uint ColorToGray(uint uc)
    {
        Color color = UintToColor(uc);
        // Weights red, green and blue by 0.299, 0.587 and 0.114; alpha is dropped and the result
        // is opaque, so pure green 0xFF00FF00 becomes 0xFF969696.
        float gray = color.r * 0.2990f + color.g * 0.5870f + color.b * 0.1140f;
        return ColorToUnit(new Color(gray, gray, gray, 1.0f));
    }
    /// <summary>
    /// The int overload of UnityEngine.Random.Range excludes its maximum, so each channel falls
    /// from a up to one below b, and equals a when both are the same.
    /// </summary>
    public static Color32 Color32Range(Color32 a, Color32 b)
    {
        Color32 c;
        c.a = (byte)(UnityEngine.Random.Range((int)a.a, (int)b.a));
        c.r = (byte)(UnityEngine.Random.Range((int)a.r, (int)b.r));
        c.g = (byte)(UnityEngine.Random.Range((int)a.g, (int)b.g));
        c.b = (byte)(UnityEngine.Random.Range((int)a.b, (int)b.b));

        return c;
    }
    /// <summary>
    /// Remembers only the last input; asking for the same uc again returns the stored Color without
    /// decoding. The cache is static, shared by every caller.
    /// </summary>
    public static Color UintToColor(uint uc)
    {
        if (uc == sLastuiColor)
            return sLastFloatColor;

        sLastuiColor = uc;

        float ColNormalFactor = 1.0f / 255.0f;

        sLastFloatColor.a = (float)((uc & 0xff000000) >> 24) * ColNormalFactor;
        sLastFloatColor.r = (float)((uc & 0x00ff0000) >> 16) * ColNormalFactor;
        sLastFloatColor.g = (float)((uc & 0x0000ff00) >> 8) * ColNormalFactor;
        sLastFloatColor.b = (float)((uc & 0x000000ff)) * ColNormalFactor;

        return sLastFloatColor;
    }
    private static uint sLastuiColor;
    private static Color sLastFloatColor;
}
public class Interpolation
{
    /// <summary>
    /// Cubic Hermite: r of 0 gives v1 and r of 1 gives v2, with vIn and vOut the tangents at those
    /// two ends.
    /// </summary>
    public static Vector3 Hermite(ref Vector3 v1, ref Vector3 v2, ref Vector3 vIn, ref Vector3 vOut, float r)
    {
        float rr = r * r;
        float rrr = rr * r;

        float fFactor1 = 2 * rrr - 3 * rr + 1;
        float fFactor2 = -2 * rrr + 3 * rr;
        float fFactor3 = rrr - 2 * rr + r;
        float fFactor4 = rrr - rr;

        return v1 * fFactor1 + v2 * fFactor2 + vIn * fFactor3 + vOut * fFactor4;
    }

    /// <summary>
    /// Quadratic through all three points: r of 0 gives v1, 0.5 gives v2 and 1 gives v3.
    /// </summary>
    public static Vector3 Curve2(ref Vector3 v1, ref Vector3 v2, ref Vector3 v3, float r)
    {
        float rr = r * r;

        return (2 * rr - 3 * r + 1) * v1 + (4 * r - 4 * rr) * v2 + (2 * rr - r) * v3;
    }

    /// <summary>
    /// Catmull-Rom segment: halving fR turns these into the usual basis weights, so fR 0 gives v2,
    /// fR 1 gives v3, and v1 and v4 only shape the curve between them.
    /// </summary>
    public static Vector3 Curve3(ref Vector3 v1, ref Vector3 v2, ref Vector3 v3, ref Vector3 v4, float fR)
    {
        float fT = fR * 0.5f;
        float fTT = fT * fT;
        float fTTT = fT * fTT;

        return (-4 * fTTT + 4 * fTT - 1 * fT) * v1 + (12 * fTTT - 10 * fTT + 1) * v2 + (-12 * fTTT + 8 * fTT + 1 * fT) * v3 + (4 * fTTT - 2 * fTT) * v4;
    }

    /// <summary>
    /// Derivative of Curve3 with respect to the halved parameter, twice the rate per unit of fR; at
    /// fR 0 it is v3 minus v1.
    /// </summary>
    public static Vector3 Curve3Tangent(ref Vector3 v1, ref Vector3 v2, ref Vector3 v3, ref Vector3 v4, float fR)
    {
        float fT = fR * 0.5f;
        float fTT = fT * fT;

        return (-12 * fTT + 8 * fT - 1) * v1 + (36 * fTT - 20 * fT) * v2 + (-36 * fTT + 16 * fT + 1) * v3 + (12 * fTT - 4 * fT) * v4;
    }

    /// <summary>
    /// Same weights as the Vector3 overloads above, applied to 2D points.
    /// </summary>
    public static Vector2 Hermite(ref Vector2 v1, ref Vector2 v2, ref Vector2 vIn, ref Vector2 vOut, float r)
    {
        float rr = r * r;
        float rrr = rr * r;

        float fFactor1 = 2 * rrr - 3 * rr + 1;
        float fFactor2 = -2 * rrr + 3 * rr;
        float fFactor3 = rrr - 2 * rr + r;
        float fFactor4 = rrr - rr;

        return v1 * fFactor1 + v2 * fFactor2 + vIn * fFactor3 + vOut * fFactor4;
    }

    public static Vector2 Curve2(ref Vector2 v1, ref Vector2 v2, ref Vector2 v3, float r)
    {
        float rr = r * r;

        return (2 * rr - 3 * r + 1) * v1 + (4 * r - 4 * rr) * v2 + (2 * rr - r) * v3;
    }

    public static Vector2 Curve3(ref Vector2 v1, ref Vector2 v2, ref Vector2 v3, ref Vector2 v4, float fR)
    {
        float fT = fR * 0.5f;
        float fTT = fT * fT;
        float fTTT = fT * fTT;

        return (-4 * fTTT + 4 * fTT - 1 * fT) * v1 + (12 * fTTT - 10 * fTT + 1) * v2 + (-12 * fTTT + 8 * fTT + 1 * fT) * v3 + (4 * fTTT - 2 * fTT) * v4;
    }

    public static Vector2 Curve3Tangent(ref Vector2 v1, ref Vector2 v2, ref Vector2 v3, ref Vector2 v4, float fR)
    {
        float fT = fR * 0.5f;
        float fTT = fT * fT;

        return (-12 * fTT + 8 * fT - 1) * v1 + (36 * fTT - 20 * fT) * v2 + (-36 * fTT + 16 * fT + 1) * v3 + (12 * fTT - 4 * fT) * v4;
    }
}
