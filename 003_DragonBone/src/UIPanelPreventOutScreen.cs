using UnityEngine;

/// <summary>
/// Currently has no behaviour; both methods are empty.
/// </summary>
public class UIPanelPreventOutScreen : MonoBehaviour {

    void Awake()
    {
    }

    // Update is called once per frame
    void Update () {
	}
}
