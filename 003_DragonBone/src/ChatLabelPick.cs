/*
 * Finds a scene object named "Camera" at start and keeps its Camera component; the click handler
 * only logs the position.
 */
using UnityEngine;

public class ChatLabelPick : MonoBehaviour {

    public UILabel PickLabel;
    public Camera UiCamera;

	void Start () {
	
        GameObject camGO = GameObject.Find("Camera");
        if (camGO != null)
        {
            UiCamera = camGO.GetComponent<Camera>();	
        }
	}
	
	void Update () {
	
	}

    void OnClickWithPos(Vector2 clickPos)
    {
        Debug.Log(clickPos.x + " " + clickPos.y);
   }
}
