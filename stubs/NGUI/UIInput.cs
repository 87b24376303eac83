// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIInput, a text field whose text shows
// in its label; selecting it gives it the input focus (UICamera.selectedObject).
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;

    string mText = "";

    public string text
    {
        get { return mText; }
        set
        {
            mText = value == null ? "" : value;
            if (label != null)
                label.text = mText;
        }
    }

    public bool selected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (value)
                UICamera.selectedObject = gameObject;
            else if (UICamera.selectedObject == gameObject)
                UICamera.selectedObject = null;
        }
    }
}
