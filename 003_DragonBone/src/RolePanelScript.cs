/*
 * Drives the role panel: a back button, left and right arrows that cycle through every hired hero,
 * and a row of tab checkboxes whose handlers swap sub-panel prefabs into RightArea, NormalLayer or
 * LeftArea. The chosen hero id and the sorted hero list are static, so they outlive one panel
 * instance and other code can read them through GetselectHeroId. Start wires the buttons, builds
 * the sorted list, locks tabs whose systems are not open, checks the default tab and then posts
 * UISys_EnableUI. OnDestroy posts the matching UISys_DisableUI.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class RolePanelScript : MonoBehaviour {
	/////////////////////////////////////////////
	public GameObject  Backbtn;
    public GameObject BtnLeft;
    public GameObject BtnRight;
	public GameObject NormalLayer;
    public GameObject LeftArea;
    public GameObject RightArea;
	public GameObject SkillInfoRejectBtn;
	public GameObject RoleEvolveRejectBtn;
	public GameObject EquipStrenthRejectBtn;
	public GameObject EquipEvolveRejectBtn;
	public GameObject EquipReformRejectBtn;
    public UICheckbox AttributeInfoCheckBox;
    public UICheckbox EquipStrengthenCheckBox;
    public UICheckbox EquipEvolvCheckBox;
    public UICheckbox EquipReformCheckBox;
    public UICheckbox RoleSkillCheckBox;
    public UICheckbox RoleEvolveCheckBox;

    /// <summary>
    /// Written before RefreshItemByTag in each tab handler, so it already holds the new tag when
    /// that refresh runs.
    /// </summary>
    public static RolePanelTagType m_CurrentTagType;

    public RoleEquipmentUiScript roleEquipmentUiScript;
    /// <summary>
    /// Tag checked when Start runs; it starts as the attribute tab.
    /// </summary>
    RolePanelTagType defaultSelectTagType = RolePanelTagType.RoleAttribute;
    [HideInInspector]
    public RolePanelTagType DefaultSelectTagType
    {
        // Assigning the property checks the matching tab at once, in addition to the check Start
        // makes with the stored value.
        set 
        {
            defaultSelectTagType = value;
            SetDefaultCheckedTag(value);
        }
        get
        {
            return defaultSelectTagType;
        }
    }

    /// <summary>
    /// 0 means no hero is chosen yet; any other value is a key of m_RoleDatas. Because it is
    /// static, the selection survives closing and reopening the panel.
    /// </summary>
    static int selectHeroId = 0;
    /// <summary>
    /// Returns the stored selection. When none is stored, it returns the first id of a freshly
    /// sorted list (highest level first) without saving it. It rebuilds the shared AllHiredHeroList
    /// as a side effect and needs at least one role, since an empty dictionary makes index 0 throw.
    /// </summary>
    public static int GetselectHeroId() 
    {
        if (selectHeroId == 0)
        {
            AllHiredHeroList = new List<int>();
            AllHiredHeroList.Clear();
            foreach (int i in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Keys)
                AllHiredHeroList.Add(i);
            AllHiredHeroList.Sort(Compare);

            return AllHiredHeroList[0];
        }
        else
            return selectHeroId; 
    }

    /// <summary>
    /// Sort order puts higher _Level first and breaks ties by the smaller heroID. Example: A (level
    /// 10, id 3), B (level 10, id 5) and C (level 12, id 7) sort to C, A, B.
    /// </summary>
    private static int Compare(int id_a, int id_b)
    {
        RoleData heroA = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[id_a];
        RoleData heroB = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[id_b];

        if (heroA._Level < heroB._Level)
            return 1;
        else if (heroA._Level > heroB._Level)
            return -1;
        else
        {
            if (heroA.heroID > heroB.heroID)
                return 1;
            else if (heroA.heroID < heroB.heroID)
                return -1;
            else
                return 0;
        }
    }

    public static void SetselectHeroId(int heroId) { selectHeroId = heroId; }

	private void Awake()
	{
	}
	/// <summary>
	/// Pairs with the UISys_EnableUI event posted at the end of Start.
	/// </summary>
	private void OnDestroy()
	{

		EventMG.SysEvent.PostEvent (SysEventType.UISys_DisableUI, PanelType.Role);
	}

	void Start () {

		UIEventListener.Get(Backbtn).onClick = OnBackbtnClicked;
        UIEventListener.Get(BtnLeft).onClick = OnBtnLeftClicked;
        UIEventListener.Get(BtnRight).onClick = OnBtnRightClicked;
		// Each reject button covers a locked tab; clicking it reruns that system's open check with
		// true as the second argument instead of false.
		UIEventListener.Get(SkillInfoRejectBtn).onClick = OnSkillInfoRejectBtnClicked;
		UIEventListener.Get(RoleEvolveRejectBtn).onClick = OnRoleInfoRejectBtnClicked;
		UIEventListener.Get(EquipStrenthRejectBtn).onClick = OnEquipStrenthRejectBtnClicked;
		UIEventListener.Get(EquipReformRejectBtn).onClick = OnEquipReformRejectBtnClicked;
		UIEventListener.Get(EquipEvolveRejectBtn).onClick = OnEquipEvolveRejectBtnClicked;

        // 初始化所有已招募者的 ID
        InitAllHeroIList();

		// A tab whose system is not open gets its reject button shown and its checkbox collider
		// disabled, so clicks reach the reject button and do not toggle the tab.
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleSkill,false))
		{
			SkillInfoRejectBtn.SetActive(true);
			RoleSkillCheckBox.GetComponent<BoxCollider>().enabled = false;
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleEvolve,false))
		{
			RoleEvolveRejectBtn.SetActive(true);
			RoleEvolveCheckBox.GetComponent<BoxCollider>().enabled = false;
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemReform,false))
		{
			EquipReformRejectBtn.SetActive(true);
			EquipReformCheckBox.GetComponent<BoxCollider>().enabled = false;
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve,false))
		{
			EquipEvolveRejectBtn.SetActive(true);
			EquipEvolvCheckBox.GetComponent<BoxCollider>().enabled = false;
		}
		if(!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength,false))
		{
			EquipStrenthRejectBtn.SetActive(true);
			EquipStrengthenCheckBox.GetComponent<BoxCollider>().enabled = false;
		}

        // Runs after InitAllHeroIList, so selectHeroId is nonzero here whenever any role exists.
        SetDefaultCheckedTag(defaultSelectTagType);
		EventMG.SysEvent.PostEvent (SysEventType.UISys_EnableUI, PanelType.Role, EventHandleType.Immediately);
	}

	void OnSkillInfoRejectBtnClicked (GameObject obj)
	{
		Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleSkill, true);
	}

	void OnRoleInfoRejectBtnClicked (GameObject obj)
	{
		Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleEvolve, true);
	}

	void OnEquipReformRejectBtnClicked (GameObject go)
	{
		Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemReform, true);
	}

	void OnEquipEvolveRejectBtnClicked (GameObject go)
	{
		Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve, true);
	}

	void OnEquipStrenthRejectBtnClicked (GameObject go)
	{
		Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength, true);
	}

	private void OnBackbtnClicked(GameObject obj)
	{
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
	}

    #region Button Arrow
    /// <summary>
    /// Hero ids sorted by Compare and shared by GetselectHeroId and the arrow buttons. Both
    /// GetselectHeroId (only when nothing is selected) and InitAllHeroIList rebuild it from
    /// m_RoleDatas.
    /// </summary>
    private static List<int> AllHiredHeroList;
    /// <summary>
    /// Rebuilds the list and seeds selectHeroId with the top-sorted hero only if none is stored. An
    /// existing selection is kept even when it is no longer in the list.
    /// </summary>
    private void InitAllHeroIList() 
    {
        AllHiredHeroList = new List<int>();
        AllHiredHeroList.Clear();
        foreach (int i in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Keys)
            AllHiredHeroList.Add(i);
        AllHiredHeroList.Sort(Compare);

        if (selectHeroId == 0)
            selectHeroId = AllHiredHeroList[0];
    }

    // 获取指定 ID 的英雄存储型索引
    private int GetIndexInHiredHeroList(int heroId) 
    {
        // Linear search. An id not in the list yields 0, so the arrows then step from the first
        // entry.
        for (int i = 0; i < AllHiredHeroList.Count; i++) 
        {
            if (heroId == AllHiredHeroList[i])
                return i;
        }
        return 0;
    }

    private void OnBtnLeftClicked(GameObject obj)
    {
        // Moves one step back and wraps from the first entry to the last. Example: with the list
        // [7, 3, 5] and 7 selected, the index is 0, so 5 is chosen.
        int id_Index = GetIndexInHiredHeroList(selectHeroId);

        // 当前是第一位
        if (id_Index == 0)
        {
            int listCount = AllHiredHeroList.Count;
            selectHeroId = AllHiredHeroList[listCount - 1];
        }
        else
        {
            selectHeroId = AllHiredHeroList[id_Index - 1];
        }

        // Announces the new selection. Here the payload is a hero id, whereas
        // RoleQueueSelectScript broadcasts a slot index under the same event.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, selectHeroId);
    }

    private void OnBtnRightClicked(GameObject obj)
    {
        // Moves one step forward and wraps from the last entry to the first. With [7, 3, 5] and 5
        // selected (index 2), 7 is chosen; a one-hero list keeps the same hero.
        int id_Index = GetIndexInHiredHeroList(selectHeroId);

        // 下一个是第一位
        if (id_Index == AllHiredHeroList.Count - 1)
        {
            selectHeroId = AllHiredHeroList[0];
        }
        else
        {
            selectHeroId = AllHiredHeroList[id_Index + 1];
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Select_Hero, selectHeroId);
    }
    #endregion
	
   
   /// <summary>
   /// The On...Active handlers below share one pattern. On true, they record the tag, refresh the
   /// equipment list and instantiate the tab's prefab as a child. On false, they find the instance
   /// by Unity's default clone name and destroy it, so renaming a prefab means changing both
   /// strings.
   /// </summary>
   private void OnRoleSkillActive(bool bIsActive)
    {
        if (bIsActive)
        {       
			m_CurrentTagType = RolePanelTagType.RoleSkill;
			roleEquipmentUiScript.RefreshItemByTag();
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/RoleSkill");
            NGUITools.AddChild(RightArea, (GameObject)resource);
        }
        else
        {
            // Find searches the whole scene by name, so it returns the first object called
            // RoleSkill(Clone) wherever it sits.
            GameObject go = GameObject.Find("RoleSkill(Clone)");
            if (go != null)
            {
                GameObject.Destroy(GameObject.Find("RoleSkill(Clone)"));
            }
        }

    }

    private void OnRoleAttributeInfoActive(bool bIsActive)
    { 
        if (bIsActive)
        {
			m_CurrentTagType = RolePanelTagType.RoleAttribute;
			roleEquipmentUiScript.RefreshItemByTag();
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/HeroAttributeInfoPanelNew");
            NGUITools.AddChild(RightArea, (GameObject)resource);
        }
        else
        {
            GameObject go = GameObject.Find("HeroAttributeInfoPanelNew(Clone)");
            if (go != null)
            {
                GameObject.Destroy(GameObject.Find("HeroAttributeInfoPanelNew(Clone)"));
            }
        }
    }

    private void OnRoleUpStarActive(bool bIsActive)
    {
        if (bIsActive)
        {
			m_CurrentTagType = RolePanelTagType.RoleUpStar;
			roleEquipmentUiScript.RefreshItemByTag();
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/RoleEvolvePanel");
			// Unlike the other tabs, this panel is parented to NormalLayer and set to x 6 while
			// keeping its own z.
			GameObject go = NGUITools.AddChild(NormalLayer, (GameObject)resource);
			go.transform.localPosition = new Vector3( 6,0,go.transform.localPosition.z);
        }
        else
        {
            GameObject go = GameObject.Find("RoleEvolvePanel(Clone)");
            if (go != null)
            {
                GameObject.Destroy(GameObject.Find("RoleEvolvePanel(Clone)"));
            }
        }
    }

    private void OnRoleEvolveActive(bool bIsActive)
    {
        if (bIsActive)
        {
			m_CurrentTagType = RolePanelTagType.RoleEvolve;
			roleEquipmentUiScript.RefreshItemByTag();
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/HeroQualityNewPanel");
            GameObject go = (GameObject)NGUITools.AddChild(RightArea, (GameObject)resource);
            // This panel and the equipment tabs below are placed at x 201 inside RightArea, with y
            // and z set to 0.
            go.transform.localPosition = new Vector3(201f, 0, 0);
        }
        else
        {
            GameObject go = GameObject.Find("HeroQualityNewPanel(Clone)");
            if (go != null)
            {
                GameObject.Destroy(GameObject.Find("HeroQualityNewPanel(Clone)"));
            }
        }
    }

    private void OnEquipReformActive(bool bIsActive)
    {
        if (bIsActive)
        {
			m_CurrentTagType = RolePanelTagType.EquipReform;
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
			roleEquipmentUiScript.RefreshItemByTag();
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MarketPanel/EquipReform");
            GameObject go = (GameObject)NGUITools.AddChild(RightArea, (GameObject)resource);
            go.transform.localPosition = new Vector3(201f, 0, 0);
        }
        else
        {
            GameObject go = GameObject.Find("EquipReform(Clone)");
            if (go != null)
            {
                // Before the panel is destroyed, ReturnEquip is called on its logic component; the
                // strengthen and evolution tabs do the same.
                go.GetComponent<EquipReformLogic>().ReturnEquip();
                GameObject.Destroy(GameObject.Find("EquipReform(Clone)"));
            }                             
        }
    }

    private void OnEquipStrengthenActive(bool bIsActive)
    {
        if (bIsActive)
        {         
			m_CurrentTagType = RolePanelTagType.EquipStrengthen;
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
			roleEquipmentUiScript.RefreshItemByTag();
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MarketPanel/EquipStrengthenSubPanel");
            GameObject go = (GameObject)NGUITools.AddChild(RightArea, (GameObject)resource);
            go.transform.localPosition = new Vector3(201f, 0, 0);
        }
        else
        {
            // This handler and the evolution one destroy the object they found instead of running
            // a second Find by name.
            GameObject go = GameObject.Find("EquipStrengthenSubPanel(Clone)");
            if (go == null)
                return;
            go.GetComponent<EquipStrengthenLogic>().ReturnEquip();
            GameObject.Destroy(go);
        }
    }

	/// <summary>
	/// Reuses an existing RoleInfoPanel clone, moving it back to its parent's origin, or creates
	/// one under LeftArea. In either case it then refreshes that panel's equipment list.
	/// </summary>
	private void CreateRoleInfoPanel(){
        GameObject go = GameObject.Find("RoleInfoPanel(Clone)");
        if (go == null)
        {
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/RoleInfoPanel");
            GameObject prefabGo = (GameObject)NGUITools.AddChild(LeftArea, (GameObject)resource);
            prefabGo.GetComponent<RoleEquipmentUiScript>().RefreshItemByTag();
        }
        else
        {
            go.transform.localPosition = new Vector3(0f, 0, 0);
            go.GetComponent<RoleEquipmentUiScript>().RefreshItemByTag();
        }
	}

    private void OnEquipEvolutionActive(bool bIsActive)
    {
		m_CurrentTagType = RolePanelTagType.EquipEvolve;

        if (bIsActive)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
			roleEquipmentUiScript.RefreshItemByTag();	
            UnityEngine.Object resource = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MarketPanel/EquipEvolutionPanel");
            GameObject go = (GameObject)NGUITools.AddChild(RightArea, (GameObject)resource);
            go.transform.localPosition = new Vector3(201f, 0, 0);
        }
        else
        {
            GameObject go = GameObject.Find("EquipEvolutionPanel(Clone)");
            if (go == null)
                return;
            go.GetComponent<EquipEvolutionLogic>().ReturnEquip();
            GameObject.Destroy(go);
        }
    }

    /// <summary>
    /// Checks the tab that belongs to a tag through CheckBoxIsChecked. RoleUpStar and unknown tags
    /// check nothing; RoleLevelUp opens the attribute tab and schedules the level-up panel.
    /// </summary>
    void SetDefaultCheckedTag(RolePanelTagType type)
    {
        switch (type)
        {
            case RolePanelTagType.RoleAttribute:
                {
                    CheckBoxIsChecked(AttributeInfoCheckBox, true);
                    break;
                }             
            case RolePanelTagType.RoleSkill:
                {
                    CheckBoxIsChecked(RoleSkillCheckBox, true);
                    break;
                }
            case RolePanelTagType.RoleUpStar:
                {
                    break;
                }
            case RolePanelTagType.RoleEvolve:
                {
                    CheckBoxIsChecked(RoleEvolveCheckBox, true);
                    break;
                }
            case RolePanelTagType.EquipStrengthen:
                {
                    CheckBoxIsChecked(EquipStrengthenCheckBox, true);
                    break;
                }
            case RolePanelTagType.EquipEvolve:
                {
                    CheckBoxIsChecked(EquipEvolvCheckBox, true);
                    break;
                }
            case RolePanelTagType.EquipReform:
                {
                    CheckBoxIsChecked(EquipReformCheckBox, true);
                    break;
                }
            case RolePanelTagType.RoleLevelUp:
                {
                    CheckBoxIsChecked(AttributeInfoCheckBox, true);
                    // Invoke finds the method by its name string, so renaming GoToRoleLevelUpPanel
                    // silently stops this delayed call, which fires 0.5 seconds later.
                    Invoke("GoToRoleLevelUpPanel", 0.5f);
                    break;
                }
            default:
                {
                    break;
                }
        }     
    }
    /// <summary>
    /// Sets the checkbox state and also passes it to the PlayerUICheckBox on the child named Label.
    /// The checkbox must have a Label child carrying that component, otherwise this throws.
    /// </summary>
    void CheckBoxIsChecked(UICheckbox thisCheckBox, bool checkedOrNot) 
    {
        thisCheckBox.isChecked = checkedOrNot;
        PlayerUICheckBox playerCheckBox = (PlayerUICheckBox)thisCheckBox.gameObject.transform.FindChild("Label").GetComponent("PlayerUICheckBox");
        playerCheckBox.OnCheckBoxChecked(checkedOrNot);
    }
    /// <summary>
    /// Shows the HeroExpDrugPanel modal only when no object named HeroExpPanel(Clone) exists in the
    /// scene.
    /// </summary>
    void GoToRoleLevelUpPanel() 
    {
        GameObject heroExpPanel = GameObject.Find("HeroExpPanel(Clone)");

        if (heroExpPanel == null)
            UiFactory.Ins.ShowModalUI(UiPrefabName.HeroExpDrugPanel, false);
    }
}
