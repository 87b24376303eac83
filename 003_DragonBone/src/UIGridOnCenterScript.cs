/*
 * Centers an NGUI grid horizontally by shifting it left by half the span of its items, then lets
 * the grid reposition its children. m_TotalItems must be set before Layout runs, and Start calls
 * Layout once.
 */
using System.Collections;
using UnityEngine;

public class UIGridOnCenterScript : MonoBehaviour {
    public int m_TotalItems = 0;
	// Use this for initialization
    UIGrid _Grid;
	void Awake () {
        _Grid = GetComponent<UIGrid>();
    }

    void Start() {
        Layout();
    }

    public void Layout()
    {
        StartCoroutine("_Refresh");
    }

    IEnumerator _Refresh()
    {
        Vector3 vpos = transform.localPosition;
        // For example, cellWidth 100 with 5 items gives x = -100*4/2 = -200, which centers the
        // middle cell on the parent.
        vpos.x = -_Grid.cellWidth * (m_TotalItems - 1) / 2;

        // The new position is applied one frame later, and Reposition runs in that same frame.
        yield return null;
        transform.localPosition = vpos;

        _Grid.Reposition();
        yield return null;

    }

	// Update is called once per frame
	void Update () {
	
	}

}
