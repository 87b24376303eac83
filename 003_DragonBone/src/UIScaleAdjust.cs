using UnityEngine;

public class UIScaleAdjust : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		UIRoot r = GetComponent<UIRoot>();
		// Forces constrained scaling at runtime, whatever the scene's UIRoot was set to.
		r.scalingStyle = UIRoot.Scaling.Constrained;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
