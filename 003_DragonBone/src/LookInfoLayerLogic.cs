/*
 * Binds two localized buttons to callbacks supplied through SetDelegate, so the owner decides what
 * viewing info and challenging do.
 */
using UnityEngine;
using System;

public class LookInfoLayerLogic : MonoBehaviour {

	public GameObject LookInfoBtn;
	public GameObject ChallengeBtn;

	public UILabel ChallengeLabel;
	public UILabel LookInfoLabel;

	Action lookInfoDel;
	Action ChallengeDel;

	void Start () {
		ChallengeLabel.text = Localization.Localize ("prefabs_23_02");
		LookInfoLabel.text = Localization.Localize ("prefabs_23_01");
		UIEventListener.Get (LookInfoBtn).onClick = OnLookInfoBtnClick;
		UIEventListener.Get (ChallengeBtn).onClick = OnChallengeBtnClick;
	}
	
	void OnLookInfoBtnClick (GameObject obj) {
		if(lookInfoDel != null){
			lookInfoDel();
		}
	}
	
	void OnChallengeBtnClick (GameObject obj) {
		if (ChallengeDel != null) {
			ChallengeDel();
		}
	}

	/// <summary>
	/// The delegates are read at click time, so this can run before or after Start. A null delegate
	/// makes its button do nothing.
	/// </summary>
	public void SetDelegate(Action lookdel,Action Challenge){
		lookInfoDel = lookdel;
		ChallengeDel = Challenge;
	}

	void Update () {
	}
}
