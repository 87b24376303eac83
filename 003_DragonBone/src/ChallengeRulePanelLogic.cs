/*
 * Shows a localized title and rule text, and destroys the panel when either the back button or the
 * join button is clicked.
 */
using UnityEngine;

public class ChallengeRulePanelLogic : MonoBehaviour {

	public GameObject BackBtn;
	public GameObject JoinChallengeBtn;
	public UILabel rule;
	public UILabel TitleLabel;
	
	void Start () {
		UIEventListener.Get (BackBtn).onClick = OnBackBtnClick;
		UIEventListener.Get (JoinChallengeBtn).onClick = OnJoinBtnClick;
		Init ();
	}

	/// <summary>
	/// Virtual so a subclass can fill the labels differently; Start calls it once, after both
	/// buttons are bound.
	/// </summary>
	public virtual void Init(){
			TitleLabel.text = Localization.Localize ("prefabs_18_01");
			rule.text = Localization.instance.Get ("ArenaText_010");
		}
	
	void OnBackBtnClick (GameObject obj) {
		GameObject.Destroy (gameObject);
	}
	
	void OnJoinBtnClick (GameObject obj) {
		GameObject.Destroy (gameObject);
	}
}
