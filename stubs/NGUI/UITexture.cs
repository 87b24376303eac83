// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UITexture, a widget that shows a texture (or part of it).
using UnityEngine;

public class UITexture : UIWidget
{
    Rect mRect = new Rect(0f, 0f, 1f, 1f);

    // The part of the texture shown, in 0..1 texture coordinates.
    public Rect uvRect
    {
        get { return mRect; }
        set { mRect = value; MarkAsChanged(); }
    }

    // Scales the widget to the texture's pixel size.
    public override void MakePixelPerfect()
    {
        Texture tex = mainTexture;
        if (tex != null)
        {
            Vector3 scale = transform.localScale;
            transform.localScale = new Vector3(Mathf.Round(tex.width * mRect.width), Mathf.Round(tex.height * mRect.height), scale.z);
        }
        base.MakePixelPerfect();
    }
}
