/*
 * Rule panel that fills its title and rule text from localization keys.
 */
using UnityEngine;

public class ColiseumRulePanelLogic : ChallengeRulePanelLogic
{
    public override void Init()
    {
        TitleLabel.text = Localization.Localize( "prefabs_34_01" );
        rule.text = Localization.instance.Get( "JueDouText_001" );
    }
}
