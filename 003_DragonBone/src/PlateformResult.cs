/*
 * Carries a platform call's outcome as a flag plus an untyped message payload.
 */
using UnityEngine;

public class PlateformResult  {
	public bool isDown;
	public object msg;
}
