using UnityEngine;

/// <summary>
/// Keeps the renderer on this object in its skeleton's sorting band: each animator gets the band
/// of its layer depth (100 orders). A bone sorts inside the band by its draw order; an effect on
/// an actor (watchingGO) goes behind (depthOff 0) or in front of (depthOff 1) that actor's bones.
/// </summary>
public class SetSortingLayer : MonoBehaviour
{
	public GameObject watchingGO;
	public int depthOff;

	private const int c_BandSize = 100;

	void LateUpdate()
	{
		Renderer target = GetComponent<Renderer>();
		if (target == null)
		{
			return;
		}
		DBAnimator animator = (watchingGO != null) ? watchingGO.GetComponentInChildren<DBAnimator>() : findAnimatorAbove();
		int band = (animator != null) ? animator.layerDepth * c_BandSize : 0;
		int order;
		if (watchingGO != null)
		{
			order = (depthOff == 1) ? c_BandSize - 1 : 0;
		}
		else
		{
			// DBFactory puts a bone's draw order in its z as -z / 100.
			order = Mathf.Clamp(Mathf.RoundToInt(-transform.localPosition.z * 100), 1, c_BandSize - 2);
		}
		target.sortingOrder = band + order;
	}

	private DBAnimator findAnimatorAbove()
	{
		for (Transform t = transform; t != null; t = t.parent)
		{
			DBAnimator animator = t.GetComponent<DBAnimator>();
			if (animator != null)
			{
				return animator;
			}
		}
		return null;
	}
}
