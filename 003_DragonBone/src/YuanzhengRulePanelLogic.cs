/*
 * Sets the title and rule text of the expedition rule panel from localization keys when
 * initialised.
 */
using UnityEngine;
using Cmd;


public class YuanzhengRulePanelLogic : ChallengeRulePanelLogic
{
    public YuanzhengRulePanelLogic()
    {
    }
    public override void Init()
    {
        TitleLabel.text = Localization.Localize("prefabs_34_01");
        rule.text = Localization.instance.Get("prefabs_Expedition_07");
    }
}
