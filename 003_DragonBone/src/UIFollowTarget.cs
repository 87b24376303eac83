/*
 * Keeps this UI object over a world-space target each frame. The target's position, raised by
 * offY, is projected to the screen by the main camera, then back into world space by uiCamera,
 * with z flattened to 0. The object stays where it is until both target and uiCamera are assigned.
 */
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
    public GameObject target;
    public Camera targetCamera;
    public float widthScreen;
    public float heidhtScreen;
    public UICamera uiCamera;
    public float offY;
    public float offX;
    public float ratio;
    // Use this for initialization
    void Start()
    {
        targetCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        Update();
    }

    public void calcul()
    {
        Vector2 res = UIMG.GetResolution();
        widthScreen = res.x;
        heidhtScreen = res.y;
        // Scales the resolution to a height of 640. For example, 1280x720 gives a ratio of about
        // 0.889, which yields about 1137.8x640.
        ratio = 640f / (float)(heidhtScreen);
        widthScreen *= (float)ratio;
        heidhtScreen *= (float)ratio;
        Update();
    }

    // Update is called once per frame
    void Update()
    {
        // uiCamera is not assigned in Start, so the caller has to set it along with target.
        if (uiCamera == null || target == null)
            return;
        Vector3 v = target.transform.position + new Vector3(0, offY, 0);
        Vector3 screenPos = targetCamera.WorldToScreenPoint(v);
        Vector3 pos = uiCamera.camera.ScreenToWorldPoint(screenPos);
        // Zeroing z keeps the object in the UI plane regardless of the depth ScreenToWorldPoint
        // returns.
        pos.z = 0;
        gameObject.transform.position = pos;
    }
}
