/*
 * Fills the inherited rule panel's title and body with the friend rule texts.
 */
using UnityEngine;

public class FriendRulePanelLogic : ChallengeRulePanelLogic {
	
	public override void Init(){
		TitleLabel.text = Localization.Localize("Friend_004");
		rule.text = Localization.Localize("Friend_013");
	}
}
