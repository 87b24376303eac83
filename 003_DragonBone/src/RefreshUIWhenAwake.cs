using UnityEngine;

/// <summary>
/// Its Start is empty, so this component does nothing at run time.
/// </summary>
public class RefreshUIWhenAwake : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
}
