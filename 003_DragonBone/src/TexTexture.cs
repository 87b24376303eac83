/*
 * One sub-image of a sprite atlas, in atlas pixels with startY counted from the top, together with
 * the atlas material and texture. It converts that rectangle into mesh vertices, per-vertex UVs or
 * a UV rect, and can apply itself to an NGUI UITexture.
 */
using UnityEngine;


// This Class Is Like UIInputTexture
public class TexTexture
{    
    public string            imageName;
    public string            textureFileName;
    public int               startX;
    public int               startY;
	/// <summary>
	/// For rotated frames, width and height hold the values after TextureAtlasMG exchanged them.
	/// </summary>
	public int               width;
	public int               height;
	public bool              isRotated;
	/// <summary>
	/// Set to -1 by TextureAtlasMG when the atlas entry has no conerOffset.
	/// </summary>
	public int               conerX;
	public int               conerY;

    // it looks like attaching bone
    public Material    attachedMaterial;   // the ATLAS material
    public Texture2D   attachedTexture;    // the ATLAS texture

    //  获得网格顶点
    public Vector3[] getMeshVertices()
    {
        Vector3[] ret = new Vector3[4];
        // Corners run top-right, top-left, bottom-left, bottom-right, in the same order as the UVs
        // from getUv.
        ret = new Vector3[]{ 
            new Vector3(width,  height, 0),
            new Vector3(0,      height, 0),
            new Vector3(0,      0,      0),
            new Vector3(width,  0,      0)
        };

        return ret;
    }

    //  获得UV坐标,多边形都是4个UV
    //  绘图队形规则，右下角第一个，然后是左下，左上，右上
    public Vector2[] getUv()
    {
        float x0 = (float)startX / (float)attachedTexture.width;
        // Atlas Y grows downward while UV Y grows upward, hence the flip. For a 512x512 atlas with
        // startX 64, startY 32, width 128 and height 64: x0 = 0.125, y0 = 0.9375, x1 = 0.375, y1 =
        // 0.8125.
        float y0 = (float)(attachedTexture.height - startY) / (float)attachedTexture.height;
        float x1 = ((float)startX + (float)width) / attachedTexture.width;
        float y1 = (float)(attachedTexture.height - startY - height) / (float)attachedTexture.height;

        Vector2[] uvs = new Vector2[] {
             new Vector2(x1, y0), new Vector2(x0, y0), new Vector2(x0, y1), new Vector2(x1, y1)
         };
         
        return uvs;
    }

    //  In Case Of UVPlane, Change The UVPlane Rect
    //  UVRect Is In Upper Corner
    //  Create New One When Changing SET. Dont Assign Directly
    public Rect getUVRect()
    {
        float x0 = (float)startX / attachedTexture.width;
        float y0 = (float)(attachedTexture.height - startY - height) / attachedTexture.height;
        float x1 = (float)width / attachedTexture.width;
        float y1 = (float)height / attachedTexture.height;

        Rect retRect = new Rect();
        // Rect.Set takes x, y, width, height, so x1 and y1 hold sizes here; a 128x64 frame at (64,
        // 32) in a 512x512 atlas gives (0.125, 0.8125, 0.25, 0.125).
        retRect.Set(x0, y0, x1, y1);

        return retRect;
    }

    //  UI TEXTURE 来使用
    public void setUITexture(UITexture t)
    {
        t.material = attachedMaterial;
        t.mainTexture = attachedTexture;
        t.uvRect = getUVRect();


        if(isRotated)
        {
            // This replaces the whole local rotation with 90 degrees around Z; non-rotated frames
            // keep whatever rotation the widget already had.
            t.transform.localEulerAngles =  new Vector3(0, 0, 90);                           
        }

        // MakePixelPerfect resizes the widget to the texture's pixel size before MarkAsChanged
        // asks NGUI to rebuild it.
        t.MakePixelPerfect();
        t.MarkAsChanged();
    }

    //  与上相比，会同时调整大小到目的区域内
    //  因为设置UITextrue一般时不会改变transform.scale的，
    //  这次修改是上次从外边反过来对控件进行调整的，不然
    //  也没其他地方了
    public void setUITextureAndAdjustItsScale(UITexture t, Vector2 targetSize)
    {
        setUITexture(t);
        float percent;
        // The longer side decides the factor: a 200x100 frame with a target x of 100 gives 0.5,
        // halving the X and Y scale; Z is left alone.
        if(width > height)
        {
            percent = targetSize.x / width;
        }
        else
        {
            percent = targetSize.y / height;
        }

        Vector3 ls = t.transform.localScale;
        ls.x *= percent;
        ls.y *= percent;
        t.transform.localScale = ls;
    }
}
