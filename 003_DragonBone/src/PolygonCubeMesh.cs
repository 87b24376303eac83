/*
 * Value type bundling box width, height and depth, a texture flag and its Mesh.
 */
using UnityEngine;

/// <summary>
/// 构成CubeMesh的数据集合
/// </summary>
public struct PolygonCubeMesh
{
    //申明构成立方体的宽度,高度和长度
    public float fBoxWidth;
    public float fBoxHeight;
    public float fBoxDepth;
    public bool bBoxTextureCover;//是否为立方体添加贴图
    public Mesh mesh;
}
