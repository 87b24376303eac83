// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UILabel, a widget that shows text.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
    }

    public UIFont font;
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = Vector2.one;

    string mText = "";
    int mLineWidth;

    public string text
    {
        get { return mText; }
        set { mText = value == null ? "" : value; MarkAsChanged(); }
    }

    // Width in pixels at which lines wrap; 0 means no wrapping.
    public int lineWidth
    {
        get { return mLineWidth; }
        set { mLineWidth = value; MarkAsChanged(); }
    }

    // The text as shown: wrapped into lines of at most lineWidth pixels.
    public string processedText
    {
        get
        {
            float scale = transform.localScale.x;
            if (mLineWidth <= 0 || scale <= 0f)
                return mText;
            return UIFont.WrapText(mText, mLineWidth / scale);
        }
    }

    public override Vector2 relativeSize
    {
        get { return UIFont.PrintedSize(processedText, true); }
    }

    public override void MakePixelPerfect()
    {
        Vector3 scale = transform.localScale;
        float size = Mathf.Round(scale.y);
        transform.localScale = new Vector3(size, size, scale.z);
        base.MakePixelPerfect();
    }
}
