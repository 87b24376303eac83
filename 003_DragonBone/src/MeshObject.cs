/*
 * Builds a single textured quad for an atlas sprite and shows it through a MeshFilter the
 * component adds to its own object. SetFile stores a name and optional sheet, which Start passes
 * to ShowFile. ShowFile fetches the sprite, switches material if needed and rebuilds the quad with
 * CreateMesh, which takes its UVs from CreateUV.
 */
using UnityEngine;

public class MeshObject : MonoBehaviour
{
    private string m_Sheet;
    private string m_Texture;
    public MeshFilter m_Filter;


    /// <summary>
    /// Adds the renderer and the filter that the other methods reach through m_Filter, so they
    /// depend on Awake having run.
    /// </summary>
    void Awake()
    {
        gameObject.AddComponent<MeshRenderer>();
        m_Filter = gameObject.AddComponent<MeshFilter>();
    }

    /// <summary>
    /// Shows whatever SetFile stored, so SetFile has to be called before Start for a name to be
    /// set.
    /// </summary>
    void Start()
    {
        ShowFile(m_Texture, m_Sheet);
    }

    public void SetMesh(Mesh _Mesh)
    {
        m_Filter.mesh = _Mesh;
    }

    public void SetTexture(Texture _Texture)
    {
        m_Filter.renderer.sharedMaterial.SetTexture("_MainTexture", _Texture);
    }

    public void SetMaterial(Material _Material)
    {
        m_Filter.renderer.sharedMaterial = _Material;
    }

    /// <summary>
    /// Reuses the filter's existing mesh when there is one, overwriting its four corners, UVs and
    /// the two triangles (0,1,2 and 0,2,3) that together cover the rectangle. UV i is paired with
    /// vertex i, in the order bottom-left, bottom-right, top-right, top-left.
    /// </summary>
    public Mesh CreateMesh(Texture _Texture, Rect _UseRect, Rect _ShowRect)
    {
        Mesh tMesh;
        if (m_Filter.mesh == null)
        {
            tMesh = new Mesh();
        }
        else
        {
            tMesh = m_Filter.mesh;
        }

        Vector3 tLB = new Vector3(_ShowRect.xMin, _ShowRect.yMin, 0);
        Vector3 tRB = new Vector3(_ShowRect.xMax, _ShowRect.yMin, 0);
        Vector3 tRT = new Vector3(_ShowRect.xMax, _ShowRect.yMax, 0);
        Vector3 tLT = new Vector3(_ShowRect.xMin, _ShowRect.yMax, 0);


        tMesh.vertices = new Vector3[] { tLB, tRB, tRT, tLT };

        tMesh.uv = CreateUV(_Texture, _UseRect);

        tMesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };

        return tMesh;
    }

    /// <summary>
    /// Takes the sprite rectangle in texture pixels and moves its corners through a VectorUtil
    /// matrix. The matrix is built from the point (0, texture height) and a rotation whose up axis
    /// is -y, and each result is then divided by the texture size. Example: on a 256-wide texture,
    /// an x of 64 after the transform becomes 0.25.
    /// </summary>
    public Vector2[] CreateUV(Texture _Texture, Rect _UseRect)
    {
        Vector2 tUpLeftRadix = new Vector2(0, _Texture.height);

        Quaternion tRotate = Quaternion.LookRotation(new Vector3(0, 0, -1), new Vector3(0, -1, 0));

        Matrix4x4 tuvMatrix = VectorUtil.Trasform2DPostionMaxtrix(tUpLeftRadix, tRotate);

        Vector2[] tUV = new Vector2[] {
			 new Vector2(_UseRect.xMax, _UseRect.yMax),     /*左下*/
			 new Vector2(_UseRect.xMin, _UseRect.yMax),     /*右下*/
		 	 new Vector2(_UseRect.xMin, _UseRect.yMin),     /*右上*/
			 new Vector2(_UseRect.xMax, _UseRect.yMin)      /*左上*/
									};

        for (int i = 0; i < 4; ++i)
        {
            tUV[i] = VectorUtil.Transform2DPostion(tuvMatrix, tUV[i]);

            tUV[i].x = tUV[i].x / _Texture.width;
            tUV[i].y = tUV[i].y / _Texture.height;
        }
        return tUV;
    }


    /// <summary>
    /// Only stores the values; nothing is shown until Start or a direct ShowFile call.
    /// </summary>
    public void SetFile(string strName, string strSheet = null)
    {
        m_Sheet = strSheet;
        m_Texture = strName;
    }

    /// <summary>
    /// A null sheet looks the name up as a whole file; otherwise it is looked up as a sprite within
    /// that sheet. The quad is centred on the object's origin and sized in texture pixels, so a
    /// 64x32 sprite spans (-32,-16) to (32,16). The material is replaced only when it differs from
    /// the current shared one.
    /// </summary>
    public virtual void ShowFile(string strName, string strSheet = null)
    {
        TexTexture tSpTexture = null;
        if (strSheet == null)
        {
            tSpTexture = Singleton<TextureAtlasMG>.Ins.getTextureByWholeFile(strName, null);
        }
        else
        {
            tSpTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(strName, strSheet, null);
        }

        if (tSpTexture == null)
        {
            DebugEx.Error("Failed Load " + strName);
        }

        if (m_Filter.renderer.sharedMaterial != tSpTexture.attachedMaterial)
        {
            SetMaterial(tSpTexture.attachedMaterial);
        }

        Rect tUV = new Rect(tSpTexture.startX, tSpTexture.startY, tSpTexture.width, tSpTexture.height);

        Rect tShowRect = new Rect(-0.5f * tUV.width, -0.5f * tUV.height, tUV.width, tUV.height);

        SetMesh(CreateMesh(tSpTexture.attachedTexture, tUV, tShowRect));
    }
}
