// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIWidget, the base of labels, sprites and textures.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    Color mColor = Color.white;
    int mDepth;
    Material mMaterial;
    Texture mTexture;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; MarkAsChanged(); }
    }

    public float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; color = c; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; MarkAsChanged(); }
    }

    public virtual Material material
    {
        get { return mMaterial; }
        set { mMaterial = value; MarkAsChanged(); }
    }

    public virtual Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; MarkAsChanged(); }
    }

    // The widget's size in its own units before the transform's scale.
    public virtual Vector2 relativeSize
    {
        get { return Vector2.one; }
    }

    // Nothing is drawn here, so there is no geometry to rebuild.
    public virtual void MarkAsChanged()
    {
    }

    // Snaps the widget to whole pixels.
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), pos.z);
        MarkAsChanged();
    }
}
