
using UnityEngine;

/// <summary>
/// Hides the base Update with an empty one.
/// </summary>
public class AchievementChildItemSlot : AchievementItemSlot
{
	public GameObject HasFinishedSprite;
	
	// Update is called once per frame
	new void Update () {
	
	}
}
