/*
 * Declares click handlers for the 25, 50, 75 and 100 vitality marks.
 */
using UnityEngine;

public class VitalityRewardBtns : MonoBehaviour {

	void OnClick25()
	{
		
	}

	void OnClick50()
	{
		
	}

	void OnClick75()
	{
		
	}

	void OnClick100()
	{
		
	}
}
