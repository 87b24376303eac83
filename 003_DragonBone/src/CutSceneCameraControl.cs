/*
 * Scales the cut-scene camera object uniformly at Start so a 960x640 design fits the screen,
 * matching width or height depending on aspect ratio.
 */
using UnityEngine;

public class CutSceneCameraControl : MonoBehaviour {
    void Start() {
        _ParseNormalizedView();
    }

    private void _ParseNormalizedView() {
        Vector2 screenSize = UIMG.GetResolution();
        float realScreenRatio = screenSize.x * 1.0f / screenSize.y;
        float orignalRatio = 1.5f;
        float ratio = 0f;

        // Wider screens match width, taller ones match height. For example, on 1136x640 the ratio
        // is 1.775, which is at least 1.5, so the scale is 1136/960 ≈ 1.18.
        if (realScreenRatio >= orignalRatio) {
            ratio = screenSize.x * 1.0f / 960;
        }
        else {
            ratio = screenSize.y * 1.0f / 640;
        }
        gameObject.transform.localScale = new Vector3(ratio, ratio, 1);
    }

    // Update is called once per frame
    void Update() {
    }
}
