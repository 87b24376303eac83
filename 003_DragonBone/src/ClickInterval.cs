using UnityEngine;

/// <summary>
/// 点击间隔: after a click the object's collider is off for ClickIntervalValue seconds, so
/// clicks in between do not reach it.
/// </summary>
public class ClickInterval : MonoBehaviour
{
	public float ClickIntervalValue = 0.5f;

	void OnClick()
	{
		Collider clickCollider = GetComponent<Collider>();
		if (clickCollider == null)
		{
			return;
		}
		clickCollider.enabled = false;
		Invoke("EnableClick", ClickIntervalValue);
	}

	void EnableClick()
	{
		Collider clickCollider = GetComponent<Collider>();
		if (clickCollider != null)
		{
			clickCollider.enabled = true;
		}
	}
}
