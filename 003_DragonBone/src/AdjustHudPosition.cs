using UnityEngine;

public class AdjustHudPosition : MonoBehaviour {

	void Start()
	{
		Vector2 size = NGUIMath.CalculateRelativeWidgetBounds( this.transform ).size ;

		// Shifts left by half the widget bounds width so the content centres on the parent; for a
		// 120-wide label x becomes -60. Runs once, so later text changes are not re-centred.
		transform.localPosition = new Vector3( -size.x/2, 0 , 0 );
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
