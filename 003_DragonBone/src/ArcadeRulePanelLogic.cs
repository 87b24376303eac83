/*
 * Arcade version of the challenge rules panel, whose Init override fills the title and rule text
 * from localization.
 */
using UnityEngine;

public class ArcadeRulePanelLogic : ChallengeRulePanelLogic {

    public override void Init()
    {
        TitleLabel.text = Localization.Localize("ShiLianChang_003");
        rule.text = Localization.instance.Get("Dungeon_Text_003");
    }
}
