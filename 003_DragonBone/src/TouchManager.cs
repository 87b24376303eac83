/*
 * Turns mouse input in the editor and touch input on devices into TouchDown, TouchMove, TouchUp
 * and TouchStationary callbacks, each carrying an adjusted screen point, its main-camera world
 * point and a touch id. Subscribers register through SetTouchPadDelegate, and Update picks the
 * input source each frame. Presses that start over anything the GUI camera's ray hits are dropped.
 * Screen points are pulled in from the edges by margins read from configuration in Awake, unless a
 * press starts on a Player- or Enemy-tagged object.
 */
using System.Globalization;
using UnityEngine;

public delegate void TouchManagerDelegate(TouchManager.TOUCH_EVENT state, Vector2 screenPoint, Vector3 mainCameraPoint, int touchID);

public class TouchManager : MonoBehaviour
{
    public enum TOUCH_EVENT
    {
        TouchDown,
        TouchMove,
        TouchUp,
        TouchStationary,
    }
    //the touchDelegate
    private TouchManagerDelegate _touchPadDelegate = null;

    //public data
    public Camera guiCamera;
    public Camera mainCamera;

    //private data
    private Vector3 _worldPosition;
    private Vector2 _adjustedScreenPosition;
    //the threshould size before the screen scroll
    public static float ThreshouldValue = 10;

    /// <summary>
    /// Static, so all instances share the margins, and the last Awake to run sets them.
    /// </summary>
    public static float ScreenBoundaryX;
    public static float ScreenBoundaryYDown;
    public static float ScreenBoundaryYUp;

    void Awake()
    {
		// Settings are fractions of screen size parsed with the invariant culture, so a dot
		// decimal separator works in any device locale. For example, 0.05 on a 1920-pixel-wide
		// screen gives 96 + 10 = 106 pixels.
		float width = float.Parse(ConfigMG.Ins.m_SettingTable.GetConfigByKey("Edge_LeftRight").Value, CultureInfo.InvariantCulture);
		float height1 = float.Parse(ConfigMG.Ins.m_SettingTable.GetConfigByKey("Edge_Down").Value, CultureInfo.InvariantCulture);
		float height2 = float.Parse(ConfigMG.Ins.m_SettingTable.GetConfigByKey("Edge_Up").Value, CultureInfo.InvariantCulture);

		ScreenBoundaryX = Screen.width * width + ThreshouldValue;
		ScreenBoundaryYDown = Screen.height * height1 + ThreshouldValue;
		ScreenBoundaryYUp = Screen.height * height2 + ThreshouldValue;
    }

    protected void Update()
    {
        if (!Application.isEditor)
        {
            CheckTouch();
        }
        else
        {
            CheckMouse();
        }
    }

    public void CheckMouse()
    {
        // A default Touch that only fills the shared signatures; in the editor, GetTouchPosition
        // and CheckGUICollotion read Input.mousePosition instead of its position.
        Touch t = new Touch();
        // Only the press is filtered by the GUI check; release and drag are always forwarded, all
        // with touch id 0.
        if (Input.GetMouseButtonDown(0) && CheckGUICollotion(t) == false)
        {
            if (_touchPadDelegate != null)
            {
                GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, TouchPhase.Began);
                _touchPadDelegate(TOUCH_EVENT.TouchDown, _adjustedScreenPosition, _worldPosition, 0);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (_touchPadDelegate != null)
            {
                GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, TouchPhase.Ended);
                _touchPadDelegate(TOUCH_EVENT.TouchUp, _adjustedScreenPosition, _worldPosition, 0);
            }
        }
        else if (Input.GetMouseButton(0))
        {
            if (_touchPadDelegate != null)
            {
                GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, TouchPhase.Moved);
                _touchPadDelegate(TOUCH_EVENT.TouchMove, _adjustedScreenPosition, _worldPosition, 0);
            }
        }
    }

    public void CheckTouch()
    {
        // Canceled touches match none of the branches and raise no callback; as with the mouse,
        // only Began is filtered by the GUI check.
        foreach (Touch t in Input.touches)
        {
            if (t.phase == TouchPhase.Began)
            {
                if (_touchPadDelegate != null && CheckGUICollotion(t) == false)
                {
                    GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, t.phase);
                    _touchPadDelegate(TOUCH_EVENT.TouchDown, _adjustedScreenPosition, _worldPosition, t.fingerId);
                }
            }
            else if (t.phase == TouchPhase.Ended)
            {
                if (_touchPadDelegate != null)
                {
                    GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, t.phase);
                    _touchPadDelegate(TOUCH_EVENT.TouchUp, _adjustedScreenPosition, _worldPosition, t.fingerId);
                }
            }
            else if (t.phase == TouchPhase.Moved)
            {
                if (_touchPadDelegate != null)
                {
                    GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, t.phase);
                    _touchPadDelegate(TOUCH_EVENT.TouchMove, _adjustedScreenPosition, _worldPosition, t.fingerId);
                }
            }
            else if (t.phase == TouchPhase.Stationary)
            {
                if (_touchPadDelegate != null)
                {
                    GetTouchPosition(out _worldPosition, out _adjustedScreenPosition, t.position, t.phase);
                    _touchPadDelegate(TOUCH_EVENT.TouchStationary, _adjustedScreenPosition, _worldPosition, t.fingerId);
                }
            }
        }
    }

    /// <summary>
    /// Both branches adjust the position and then project it through the main camera; the editor
    /// branch ignores screenPosition and uses the current mouse position.
    /// </summary>
    private void GetTouchPosition(out Vector3 mainPosition, out Vector2 adjustedScreenPosition, Vector2 screenPosition, TouchPhase touchPhase)
	{
        if (!Application.isEditor)
        {
            adjustedScreenPosition = AdjutstScreenPosition(screenPosition, touchPhase);
            mainPosition = mainCamera.ScreenToWorldPoint(adjustedScreenPosition);
        }
        else
	    {
            adjustedScreenPosition = AdjutstScreenPosition(Input.mousePosition, touchPhase);
            mainPosition = mainCamera.ScreenToWorldPoint(adjustedScreenPosition);
	    }

    }

    private Vector2 AdjutstScreenPosition(Vector2 screenPosition, TouchPhase touchPhase)
    {
        // A press that begins on a Player- or Enemy-tagged collider keeps its exact position, so a
        // unit near an edge is hit where it was tapped; later phases of that touch are clamped.
        if (touchPhase == TouchPhase.Began)
        {
            Ray mRay = mainCamera.ScreenPointToRay(screenPosition);
            RaycastHit[] hits = Physics.RaycastAll(mRay);
            foreach (RaycastHit hit in hits)
            {
                if (hit.transform.tag == "Player" || hit.transform.tag == "Enemy")
                {
                    return screenPosition;
                }
            }

        }

        // Example on a 1920-wide screen with a horizontal margin of 106: x = 50 becomes 106 and x
        // = 1900 becomes 1814. The y value is clamped the same way with the separate lower and
        // upper margins.
        Vector2 result = screenPosition;
        if (screenPosition.x < ScreenBoundaryX)
        {
            result.x = ScreenBoundaryX;
        }
        if (screenPosition.x > Screen.width - ScreenBoundaryX)
        {
            result.x = Screen.width - ScreenBoundaryX;
        }
        if (screenPosition.y < ScreenBoundaryYDown)
        {
            result.y = ScreenBoundaryYDown;
        }
        if (screenPosition.y > Screen.height - ScreenBoundaryYUp)
        {
            result.y = Screen.height - ScreenBoundaryYUp;
        }

        return result;

    }

    /// <summary>
    /// Returns true when a ray from the GUI camera hits any collider the default raycast finds,
    /// whichever object it belongs to.
    /// </summary>
    private bool CheckGUICollotion(Touch atouch)
    {
        Ray mRay;
        if (!Application.isEditor)
        {
            mRay = guiCamera.ScreenPointToRay(atouch.position);
        }
        else
	    {
            mRay = guiCamera.ScreenPointToRay(Input.mousePosition);
	    }

        RaycastHit mHit;

        if (Physics.Raycast(mRay, out mHit))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds to a multicast delegate, so several handlers can listen. Adding the same handler twice
    /// makes it run twice per event, and RemoveTouchPadDelegate removes one registration at a time.
    /// </summary>
    public void SetTouchPadDelegate(TouchManagerDelegate touchPadDelegate)
    {
        _touchPadDelegate += touchPadDelegate;
    }

    public void RemoveTouchPadDelegate(TouchManagerDelegate touchPadDelegate)
    {
        _touchPadDelegate -= touchPadDelegate;
    }
}
