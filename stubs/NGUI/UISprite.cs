// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UISprite, a widget that shows one sprite of an atlas by name.
using UnityEngine;

public class UISprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
    }

    string mSpriteName = "";
    Type mType = Type.Simple;
    float mFillAmount = 1f;

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; MarkAsChanged(); }
    }

    public Type type
    {
        get { return mType; }
        set { mType = value; MarkAsChanged(); }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); MarkAsChanged(); }
    }
}
