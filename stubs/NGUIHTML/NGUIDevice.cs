// Stand-in for NGUIHTML's HTMLEngine (an HTML-to-NGUI add-on), written from the game's calls: the device that makes
// the HTML's widgets as NGUI labels, in its font.
using UnityEngine;

namespace HTMLEngine.NGUI
{
    public class NGUIDevice : HtDevice
    {
        UIFont mFont;

        // The font of the HTML's labels.
        public UIFont font
        {
            get
            {
                if (mFont == null)
                {
                    GameObject go = new GameObject("HtmlFont");
                    Object.DontDestroyOnLoad(go);
                    mFont = go.AddComponent<UIFont>();
                }
                return mFont;
            }
        }
    }
}
