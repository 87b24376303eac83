using UnityEngine;

/// <summary>
/// Shop slot for the honour shop; all behaviour comes from MysteryStoreItemSlot.
/// </summary>
public class ChallengeShopItemLogic : MysteryStoreItemSlot {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
