using UnityEngine;

/// <summary>
/// Destroys its GameObject destroyTime seconds after it starts (effects that end by themselves).
/// </summary>
public class destroyThisTimed : MonoBehaviour
{
	public float destroyTime = 1.0f;

	void Start()
	{
		Destroy(gameObject, destroyTime);
	}
}
