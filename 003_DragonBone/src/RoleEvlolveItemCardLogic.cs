/*
 * Preview card for one hero: SetCardData writes the name, destroys any earlier model and spawns a
 * new one under this object, moved down and slightly forward, with its Animator child reset to
 * unit scale.
 */
using UnityEngine;

public class RoleEvlolveItemCardLogic : MonoBehaviour 
{
	public UILabel nameLabel;
	public UILabel star;
	public UISprite SpriteBorder;
	iCombatInstance CombatInstance;
	
	void Start () {}

	public void SetCardData(RoleData hero)
	{
		nameLabel.text = hero._Name;

		if(CombatInstance != null)
			GameObject.DestroyObject(CombatInstance.transform.gameObject);
		CombatInstance = new UIPlayerCreator().CreateIns (hero, this.transform);
		CombatInstance.transform.localPosition = new Vector3(0, -70, -5);
		CombatInstance.transform.FindChild("Animator").localScale = new Vector3(1, 1, 1);
	}

	void Update () {}
}
