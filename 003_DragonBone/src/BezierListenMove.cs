/*
 * Pins its object to local z = -10 each frame and calls act on every frame its position differs
 * from the one captured on enable.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
	public class BezierListenMove : MonoBehaviour {

	private Vector3 vpos;

	public Action act = null;

	public void OnEnable()
	{
		vpos = gameObject.transform.localPosition;
		vpos.z = -10;
	}

	public void Update()
	{
		Vector3 pos = gameObject.transform.localPosition;
		pos.z = -10;
		gameObject.transform.localPosition = pos;
	
		if(pos != vpos)
		{
			if(act != null)
			{
				act();
			}
		}

	}
}
