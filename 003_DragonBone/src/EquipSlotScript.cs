using UnityEngine;

/// <summary>
/// Listens for gear drags, but only drags whose gear type equals TypeGear reach past the check.
/// </summary>
public class EquipSlotScript : MonoBehaviour 
{
	public int TypeGear = 0;

	// Use this for initialization
	void Start () 
	{
		// Registered in Start and removed in OnDestroy, so the listener lasts as long as this
		// object.
		Singleton<NotificationMG>.Ins.AddListener<int, bool>("USER_DRAG_GEAR", OnDraggingGear);
	}

	public void OnDraggingGear(int dragTypeGear, bool isStart)
	{
		if(TypeGear != dragTypeGear)
			return;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<int, bool>("USER_DRAG_GEAR", OnDraggingGear);
	}
}
