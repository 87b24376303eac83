// Stand-in for NGUIHTML (an HTML-to-NGUI add-on), written from the game's calls: NGUILinkText, the part of an HTML
// text that is a link; clicked, it sends HtEngine.LinkFunctionName with its object to its object and those above it.
using HTMLEngine;
using UnityEngine;

public class NGUILinkText : MonoBehaviour
{
    // The link's href.
    public string linkText;

    void OnClick()
    {
        for (Transform t = transform; t != null; t = t.parent)
            t.gameObject.SendMessage(HtEngine.LinkFunctionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}
