/*
 * Value type bundling sphere radius, segment counts, half-sphere and texture flags, and the Mesh
 * they describe.
 */
using UnityEngine;

/// <summary>
/// 构成SphereMesh的数据集合
/// </summary>
public struct PolygonSphereMesh
{
    //申明构成球体的半径和分割份数
    public float fSphereRadius;
    public int iSphereSegment;
    public int iSphereHeight;
    public bool bHalfSphere;//判断是否装配球体的上半边或者下半边
    public bool bSphereTextureCover;//判断是否为球体覆盖贴图（贴图呈倒立的）
    public Mesh mesh;
}
