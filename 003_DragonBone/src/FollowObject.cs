using UnityEngine;

/// <summary>
/// Copies the target's local position every frame; both objects need the same parent space for the
/// positions to match.
/// </summary>
public class FollowObject : MonoBehaviour 
{
	public GameObject TargetToFollow;
	
	public bool NeedChanegePositionZ = false;
	
	// Update is called once per frame
	void Update () 
	{
		// With no target set, this object stays where it is.
		if(TargetToFollow != null)
		{
			transform.localPosition = TargetToFollow.transform.localPosition;
		}
	}
}
