/*
 * Sign-in rule panel: its Init override fills the inherited rule label and its own title and
 * button labels with localized text.
 */
using UnityEngine;

public class SignInRulePanelLogic : ChallengeRulePanelLogic
{
    public UILabel m_Title;
    public UILabel m_button_label;


	public override void Init()
	{
		rule.text = Localization.instance.Get("SignText_001");
        setPanelLabel();
    }

    // 规则说明文字
    private void setPanelLabel()
    {
        m_Title.text = Localization.instance.Get("prefabs_03_01");
        m_button_label.text = Localization.instance.Get("prefabs_03_02");
    }
}
