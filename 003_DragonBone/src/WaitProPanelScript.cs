/*
 * Spins the circle sprite 500 degrees per second about Z, independent of frame rate, whenever
 * circle is set.
 */
using UnityEngine;

public class WaitProPanelScript : MonoBehaviour {

    public UISprite circle;

	void Start () {
	
	}

    void Update()
    {
        if (circle != null)
        {
            circle.transform.Rotate(0f, 0f, 500f * Time.deltaTime);
        }
    }
}
