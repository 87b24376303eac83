// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIButton, a button that can be switched
// off; switched off, its collider stops taking touches and its widget shows disabledColor.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    // The object whose widget is tinted; this object when not set.
    public GameObject tweenTarget;
    public Color disabledColor = Color.grey;

    bool mEnabled = true;
    bool mHasDefault;
    Color mDefaultColor;

    public bool isEnabled
    {
        get
        {
            Collider c = collider;
            return c != null ? c.enabled : mEnabled;
        }
        set
        {
            if (isEnabled == value)
                return;
            mEnabled = value;
            Collider c = collider;
            if (c != null)
                c.enabled = value;
            UpdateColor(value, false);
        }
    }

    // Shows the widget in its own colour when enabled, in disabledColor when not (there is no fade here, so immediate changes nothing).
    public void UpdateColor(bool shouldBeEnabled, bool immediate)
    {
        GameObject target = tweenTarget != null ? tweenTarget : gameObject;
        UIWidget w = target.GetComponentInChildren<UIWidget>();
        if (w == null)
            return;
        if (!mHasDefault)
        {
            mHasDefault = true;
            mDefaultColor = w.color;
        }
        w.color = shouldBeEnabled ? mDefaultColor : disabledColor;
    }
}
