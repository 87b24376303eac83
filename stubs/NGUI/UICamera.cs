// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UICamera, which sends the UI's input
// messages (OnPress, OnSelect, OnClick, OnDrag, OnDrop) by name to the objects touched. Nothing reads a screen
// here: a host or a test says what was touched through Press/Release/Click/Drag, or sends one message with Notify.
using UnityEngine;

// The game's global press hook, called on every touch down.
public delegate void PressFunc();

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        // The object under the touch.
        public GameObject current;
        // The object the touch went down on.
        public GameObject pressed;
    }

    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static PressFunc OnPress;
    public static RaycastHit lastHit;

    static GameObject mSelected;

    // The object that has the input focus; a change sends OnSelect(false) to the old one and OnSelect(true) to the new one.
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value)
                return;
            GameObject old = mSelected;
            mSelected = value;
            Notify(old, "OnSelect", false);
            Notify(value, "OnSelect", true);
        }
    }

    // Sends funcName to every script on go, if go is active.
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy)
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    // A touch goes down at pos on go. An object whose collider is switched off (a disabled button) is not hit.
    public static void Press(GameObject go, Vector2 pos)
    {
        if (go != null && go.collider != null && !go.collider.enabled)
            go = null;
        currentTouch = new MouseOrTouch();
        currentTouch.pos = pos;
        currentTouch.current = go;
        currentTouch.pressed = go;
        if (OnPress != null)
            OnPress();
        Notify(go, "OnPress", true);
        selectedObject = go;
    }

    // The touch moves by delta: the pressed object gets OnDrag.
    public static void Drag(Vector2 delta)
    {
        currentTouch.pos += delta;
        Notify(currentTouch.pressed, "OnDrag", delta);
    }

    // The touch goes up at pos over go: the pressed object gets OnPress(false), then OnClick if go is the
    // pressed object, else go gets OnDrop with the pressed object.
    public static void Release(GameObject go, Vector2 pos)
    {
        GameObject pressed = currentTouch.pressed;
        currentTouch.pos = pos;
        currentTouch.current = go;
        Notify(pressed, "OnPress", false);
        if (go == pressed)
            Notify(pressed, "OnClick", null);
        else
            Notify(go, "OnDrop", pressed);
        currentTouch.pressed = null;
    }

    // A tap on go: Press and Release at the same spot.
    public static void Click(GameObject go)
    {
        Press(go, currentTouch.pos);
        Release(currentTouch.current, currentTouch.pos);
    }
}
