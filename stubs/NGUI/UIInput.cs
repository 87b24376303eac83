// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIInput, a text field whose text shows
// in its label; selecting it gives it the input focus (UICamera.selectedObject). Text typed on the keyboard (the host's
// --type) tells the field's object of the change: its OnInputChanged (UIInputChanged's) with the field; text that a
// script sets tells nothing.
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

    /// <summary>The keyboard's text typed into the field: it becomes the field's text, and the change is told.</summary>
    public void Type(string typed)
    {
        text = typed;
        gameObject.SendMessage("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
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
