/*
 * Value type bundling column dimensions, segment count, closing flag and the Mesh they describe.
 */
using UnityEngine;

/// <summary>
/// 构成CylinderMesh的数据集合
/// </summary>
public struct PolygonColumnMesh
{
    //申明圆柱体的上顶面半径,下底面半径,高度和圆周分割份数
    public float fColumnTopRadius;
    public float fColumnBottomRadius;
    public float fColumnHeight;
    public int iColumnSegment;
    public bool bClose;//是否封闭
    public Mesh mesh;//Mesh的数据值类型
}
