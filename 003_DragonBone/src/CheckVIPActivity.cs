/*
 * Small VIP activity panel: Start wires the check button to open the VIPPanel modal and fills four
 * labels from fixed localization keys.
 */
using UnityEngine;
public class CheckVIPActivity : MonoBehaviour
{
	public GameObject checkBtn;
	public UILabel m_title;
	public UILabel m_rewardTitle;
	public UILabel m_ConditionDesc;
	public UILabel m_checkReward;
	private void Start()
	{
		UIEventListener.Get(this.checkBtn).onClick = new UIEventListener.VoidDelegate(this.OnCheckBtnClick);
		this.setPanelLabel();
	}
	private void OnCheckBtnClick(object obj)
	{
		UiFactory.Ins.ShowModalUI(UiPrefabName.VIPPanel, true, UIEffectType.SwitchIn);
	}
	private void setPanelLabel()
	{
		this.m_title.text = Localization.instance.Get("prefabs_13_01");
		this.m_rewardTitle.text = Localization.instance.Get("prefabs_13_02");
		this.m_ConditionDesc.text = Localization.instance.Get("prefabs_13_03");
		this.m_checkReward.text = Localization.instance.Get("prefabs_13_04");
	}
}
