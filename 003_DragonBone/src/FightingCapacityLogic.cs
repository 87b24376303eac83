/*
 * Fighting-capacity panel. On Start it shows the player's power against the ideal power for the
 * current corps level and hides sections whose game systems are not open. It then fills the cap
 * and button labels from localization, wires the buttons and posts a UI-enabled event. Most
 * buttons close this panel after opening another: the role panel on a chosen tab, or the level
 * panels for the highest unlocked level. Closing unshows this panel and posts the matching
 * UI-disabled event.
 */
using UnityEngine;
using System.Collections.Generic;

public class FightingCapacityLogic : MonoBehaviour {
	public GameObject GiftPanel;
	public GameObject UpdatePanel;
	public GameObject UpdateLevelPanel;
	public GameObject EquipEvolutionPanel;
	public GameObject AddStarPanel;
	public GameObject closeBtn;
	public GameObject GiftBtn;
	public GameObject UpdateBtn;
	public GameObject UpdateLevelBtn;
	public GameObject EquipEvolutionBtn;
	public GameObject AddStarBtn;

	public UILabel titleLabel;
	public UILabel FightCapacityLabel;
	public UILabel CurrentToDreamFCLabel;
	public UISlider processBar;
	public UILabel maxGiftLevel;
	public UILabel maxEquipLevel;
	public UILabel maxHeroLevel;
	public UILabel maxStarLevel;
	public UILabel canEvolutionLabel;

	private int PowerConfigId;
	private float IdealPower;

	void Start () {
		showFightCapacity();
		showPanel();
		UIEventListener.Get(closeBtn).onClick = OnCloseBtnClicked;
		UIEventListener.Get(GiftBtn).onClick = onGiftClicked;
		UIEventListener.Get(UpdateBtn).onClick = onUpdateClicked;
		UIEventListener.Get(UpdateLevelBtn).onClick = onUpdateLevelClicked;
		UIEventListener.Get(AddStarBtn).onClick = onAddStarClicked;
		UIEventListener.Get(EquipEvolutionBtn).onClick = onEquipEvolutionClicked;
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.FightCapacity, EventHandleType.Immediately, EventHandleType.InUpdate);
	}

	private void showPanel(){
		// Each closed system hides its section; UpdateLevelPanel is not checked and keeps its
		// prefab state.
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleSkill, false)){
			GiftPanel.SetActive(false);
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength, false)){
			UpdatePanel.SetActive(false);
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleEvolve, false)){
			AddStarPanel.SetActive(false);
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve, false)){
			EquipEvolutionPanel.SetActive(false);
		}
		setMaxGiftLevel();
		setMaxHeroLevel();
		setMaxEquipLevel();
		setLabel();
	}

	private void showFightCapacity()
	{
		// The power table key is the corps level plus a fixed offset, so each corps level needs
		// its own row in that table.
		PowerConfigId = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + 550000000;
		IdealPower = Singleton<ConfigMG>.Ins.m_PowerTable.GetConfigByKey(PowerConfigId).IdealPower;
		FightCapacityLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity.ToString();
		CurrentToDreamFCLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity.ToString() + "/" + IdealPower;
		// IdealPower is a float, so this is float division. A capacity above ideal, for example
		// 1500 of 1000 = 1.5, is clamped to a full bar.
		float value = Singleton<DataCenter>.Ins.m_PlayerData.fightingCapacity / IdealPower;
		if(value > 1){
			value = 1;
		}
		processBar.sliderValue = value;
	}

	private void setMaxGiftLevel(){
		int level = getMaxNum(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas);
		// The level is wrapped in an NGUI colour tag, closed by [-], after the localized prefix.
		maxGiftLevel.text = Localization.instance.Get("prefabs_103_01") + "[01da05]" + level.ToString() + "[-]";
	}

	private void setMaxHeroLevel(){
		// Hero and equipment caps are both shown as corps level + 5, so corps level 20 shows 25.
		int level = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + 5;
		maxHeroLevel.text = Localization.instance.Get("prefabs_103_02") + "[01da05]" + level.ToString() + "[-]";
	}

	private void setMaxEquipLevel(){
		int level = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + 5;
		maxEquipLevel.text = Localization.instance.Get("prefabs_103_03") + "[01da05]" + level.ToString() + "[-]";
	}

	private void setLabel(){
		maxStarLevel.text = Localization.instance.Get("prefabs_103_04");
		canEvolutionLabel.text = Localization.instance.Get("prefabs_103_05");
		titleLabel.text = Localization.instance.Get("prefabs_103_06");
		string upStr =Localization.instance.Get("prefabs_103_07");
		// Each button needs a direct child named Label with a UILabel; otherwise Find returns null
		// and this line throws.
		GiftBtn.transform.Find("Label").GetComponent<UILabel>().text = upStr;
		UpdateBtn.transform.Find("Label").GetComponent<UILabel>().text = upStr;
		UpdateLevelBtn.transform.Find("Label").GetComponent<UILabel>().text = upStr;
		AddStarBtn.transform.Find("Label").GetComponent<UILabel>().text = upStr;
		EquipEvolutionBtn.transform.Find("Label").GetComponent<UILabel>().text = upStr;
	}

	private int getMaxNum(Dictionary<int,RoleData>  dictionary){
		// Returns the highest _Level among the roles, or 0 for an empty dictionary.
		int max = 0;
		foreach(var item in dictionary){
			if(item.Value._Level > max){
					max = item.Value._Level;
			}
		}
		return max;
	}

	private void jumpToRole(RolePanelTagType toPanel){
		GameObject role;
		// GameObject.Find sees only active objects, and "(Clone)" is the suffix Unity gives
		// instantiated prefabs, so an open role panel is reused instead of a second one being
		// created.
		if(GameObject.Find("RolePanel(Clone)") == null){
			role = UiFactory.Ins.ShowModalUI(UiPrefabName.OldRolePanel, false, UIEffectType.SwitchIn);
		}else{
			role = GameObject.Find("RolePanel(Clone)").gameObject;
		}
		// The tab is passed through DefaultSelectTagType whether the panel was just created or
		// already open.
		role.GetComponent<RolePanelScript>().DefaultSelectTagType = toPanel;
		OnCloseBtnClicked(this.gameObject);
	}

	private void onGiftClicked(GameObject obj) {
		jumpToRole(RolePanelTagType.RoleSkill);
	}

	private void onUpdateClicked(GameObject obj) {
		jumpToRole(RolePanelTagType.EquipStrengthen);
	}

	private void onEquipEvolutionClicked(GameObject obj) {
		jumpToRole(RolePanelTagType.EquipEvolve);
	}

	private void onUpdateLevelClicked(GameObject obj){
		// There are three cases. With no level panel, it opens level select plus the info panel
		// for the highest unlocked level on normal difficulty. With a level panel but no info
		// panel, it opens only the info panel. With both open, it opens nothing. This panel closes
		// in every case.
		if(GameObject.Find("LevelPanel(Clone)") == null){
			UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, false, false, UIEffectType.SwitchIn, true);
			int highestLevelRef = Singleton<DataCenter>.Ins.m_LevelData.GetCurrentTopUnlocedLevel();
			GameObject levelInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.LevelInforPanel, false, UIEffectType.None);
			levelInfo.GetComponent<LevelInforPanelLogic>().SetLevelConfigId(highestLevelRef, LevelDifficultType.Normal);
		}
		else if(GameObject.Find("LevelInforPanel(Clone)") == null){
			int highestLevelRef = Singleton<DataCenter>.Ins.m_LevelData.GetCurrentTopUnlocedLevel();
			GameObject levelInfo = UiFactory.Ins.ShowModalUI(UiPrefabName.LevelInforPanel, false, UIEffectType.None);
			levelInfo.GetComponent<LevelInforPanelLogic>().SetLevelConfigId(highestLevelRef, LevelDifficultType.Normal);
		}
		OnCloseBtnClicked(this.gameObject);
	}

	private void onAddStarClicked(GameObject obj){
		jumpToRole(RolePanelTagType.RoleEvolve);
	}

	private void onEquipReformClicked(GameObject obj) {
        jumpToRole(RolePanelTagType.EquipReform);
	}

    private void onGemMountClicked(GameObject obj) {
        // Sets the blacksmith system state before opening its modal panel.
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.Blacksmith);
        UiFactory.Ins.ShowModalUI(UiPrefabName.TieJiangPuPanel, true, UIEffectType.SwitchIn);
        OnCloseBtnClicked(this.gameObject);
    }

	private void OnCloseBtnClicked(GameObject obj) {
		// obj is ignored; the panel unshows itself whichever button led here.
		UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.FightCapacity, null, EventHandleType.InUpdate);
	}
}
