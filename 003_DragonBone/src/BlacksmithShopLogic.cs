/*
 * Builds the blacksmith screen: a jewel bag panel is added to RightArea once at start, while
 * LeftArea holds the sub-panel of the checked tab. Each On...Active handler given true loads its
 * prefab from an asset bundle into LeftArea; given false it finds the instance by its "(Clone)"
 * name, lets it hand back its items where it has such a call, and destroys it.
 * SetBlacksmithIsInlay is set true only when gem mounting opens, and false for every other tab and
 * on destroy. Gem synthesis and gem mounting tabs are locked at start when their systems are
 * closed.
 */
using UnityEngine;

public class BlacksmithShopLogic : MonoBehaviour{
    public GameObject BackBtn;
    public GameObject LeftArea;
    public GameObject RightArea;
    public UICheckbox EquipStrengthenCheckBox;
    public UICheckbox EquipEvolvCheckBox;
    public UICheckbox EquipJewelMountingCheckBox;
    public UICheckbox EquipJewelSynthCheckBox;
    public UICheckbox EquipReformCheckBox;

    public GameObject EquipEvolveRejectBtn;
    public GameObject EquipGemSynthRejectBtn;
    public GameObject EquipMountingRejectBtn;
    public GameObject EquipReformRejectBtn;
    public GameObject EquipSynthRejectBtn;

    /// <summary>
    /// Gem mounting is the default tab; the setter also checks the matching box at once.
    /// </summary>
    private BlacksmithShopTagType defaultSelectTagType =  BlacksmithShopTagType.GemMounting;
    public BlacksmithShopTagType DefaultSelectTagType
    {
        get { return defaultSelectTagType; }
        set 
        {
            defaultSelectTagType = value;
            SetDefaultCheckedTag(value);
        }
    }

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        UIEventListener.Get(EquipReformRejectBtn).onClick = OnEquipReformRejectBtnClicked;
        UIEventListener.Get(EquipSynthRejectBtn).onClick = OnEquipSynthRejectBtnClicked;
        UIEventListener.Get(EquipEvolveRejectBtn).onClick = OnEquipEvolveRejectBtnClicked;
        UIEventListener.Get(EquipGemSynthRejectBtn).onClick = OnEquipGemSynthRejectBtnClicked;
        UIEventListener.Get(EquipMountingRejectBtn).onClick = OnEquipMountingRejectBtnClicked;
        // 右侧镶嵌界面先载入
        GameObject JewelBag = (GameObject)Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/RolePanel/JewelBagPanel");
        NGUITools.AddChild(RightArea, JewelBag);

        // A closed system gets its checkbox collider disabled so it cannot be clicked, and its
        // reject button shown to take the clicks; only these two reject buttons are activated
        // here.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemGemcombine, false))
        {
            EquipJewelSynthCheckBox.GetComponent<BoxCollider>().enabled = false;
            EquipGemSynthRejectBtn.SetActive(true);
        }
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemGemMount, false))
        {
            EquipJewelMountingCheckBox.GetComponent<BoxCollider>().enabled = false;
            EquipMountingRejectBtn.SetActive(true);
        }

        // OnBackBtnClicked posts the matching disable event for the same panel type.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Blacksmith, EventHandleType.Immediately, EventHandleType.InUpdate);
        // With GemMounting as the type and that system closed, no box ends up checked.
        SetDefaultCheckedTag(DefaultSelectTagType);
    }

    void OnDestroy()
    {
        // Skips the reset when the SystemMG instance is already null.
        if (Singleton<SystemMG>.Ins != null)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
        }
    }

    void OnEquipSynthRejectBtnClicked(GameObject go)
    {
        // Shows a plain popup built from a fixed event data id, with no callbacks.
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100049),null, null);
    }

    void OnEquipReformRejectBtnClicked(GameObject go)
    {
        // These reject handlers query the same systems as Start but pass true, and ignore the
        // result.
        Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemReform, true);
    }

    void OnEquipEvolveRejectBtnClicked(GameObject go)
    {
        Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve, true);
    }

    void OnEquipGemSynthRejectBtnClicked(GameObject go)
    {
        Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemGemcombine, true);

    }

    void OnEquipMountingRejectBtnClicked(GameObject go)
    {
        Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemGemMount, true);
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Blacksmith, null, EventHandleType.InUpdate);
    }

    void OnEquipSynActive(bool bIsActive)
    {
        if (bIsActive)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
            GameObject EquipSynthesis = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/EquipSynthesis") as GameObject;
            NGUITools.AddChild(LeftArea, EquipSynthesis);
        }
        else
        {
            // GameObject.Find matches the "(Clone)" suffix Unity gives instantiated copies and
            // only sees active objects.
            GameObject tempObj = GameObject.Find("EquipSynthesis(Clone)");
            if (tempObj != null)
            {
                // Slots are cleared before the panel is destroyed so items held by it are not lost
                // with it.
                tempObj.GetComponent<EquipSynthesisLogic>().ClearAllSlots();
                GameObject.Destroy(GameObject.Find("EquipSynthesis(Clone)"));
            }
        }
    }

    void OnEquipReformActive(bool bIsActive)
    {
        if (bIsActive)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
            GameObject EquipSynthesis = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/EquipReform") as GameObject;
            NGUITools.AddChild(LeftArea, EquipSynthesis);
        }
        else
        {
            GameObject tempObj = GameObject.Find("EquipReform(Clone)");
            if (tempObj != null)
            {
                // The reform panel returns its equipment before it is destroyed.
                tempObj.GetComponent<EquipReformLogic>().ReturnEquip();
                GameObject.Destroy(GameObject.Find("EquipReform(Clone)"));
            }
        }
    }

    void OnJewelSynthesisActive(bool bIsActive)
    {
        if (bIsActive)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
            // The prefab path and the clone name searched on close use the same "JewelSynthisis"
            // spelling, so they match.
            GameObject JewelSynthesis = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/JewelSynthisis") as GameObject;
            NGUITools.AddChild(LeftArea, JewelSynthesis);
        }
        else
        {
            GameObject tempObj = GameObject.Find("JewelSynthisis(Clone)");
            if (tempObj != null)
            {
                tempObj.GetComponent<JewelSynthesisLogic>().ReturnSlots();
                GameObject.Destroy(GameObject.Find("JewelSynthisis(Clone)"));
            }
        }
    }

    void OnJewelMountingActive(bool bIsActive)
    {
        if (bIsActive)
        {
            // The only tab that sets the inlay flag to true.
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(true);
            GameObject JewelMounting = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/JewelMounting") as GameObject;
            NGUITools.AddChild(LeftArea, JewelMounting);
        }
        else
        {
            // Closing mounting only destroys the panel, with no return call first.
            GameObject tempObj = GameObject.Find("JewelMounting(Clone)");
            if (tempObj != null)
            {
                GameObject.Destroy(GameObject.Find("JewelMounting(Clone)"));
            } 
        }
    }

    void OnEquipStrengthenActive(bool bIsActive)
    {
        if (bIsActive)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
            GameObject EquipStrengthenSubPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/EquipStrengthenSubPanel") as GameObject;
            NGUITools.AddChild(LeftArea, EquipStrengthenSubPanel);
        }
        else
        {
            GameObject EquipStrengthenSubPanel = GameObject.Find("EquipStrengthenSubPanel(Clone)");
            // Nothing to close when the panel was never opened.
            if (EquipStrengthenSubPanel == null)
            {
                return;
            }
            EquipStrengthenSubPanel.GetComponent<EquipStrengthenLogic>().ReturnEquip();
            Destroy(EquipStrengthenSubPanel);
        }
    }

    void OnEquipEvolutionActive(bool bIsActive)
    {
        if (bIsActive)
        {
            Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
            GameObject EquipEvolutionSubPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/EquipEvolutionPanel") as GameObject;
            NGUITools.AddChild(LeftArea, EquipEvolutionSubPanel);
            Debug.Log("打开装备进化");
        }
        else
        {
            GameObject EquipEvolutionSubPanel = GameObject.Find("EquipEvolutionPanel(Clone)");
            if (EquipEvolutionSubPanel == null)
            {
                return;
            }
            // Equipment goes back through ReturnEquip before the panel is destroyed.
            EquipEvolutionSubPanel.GetComponent<EquipEvolutionLogic>().ReturnEquip();
            Destroy(EquipEvolutionSubPanel);
            Debug.Log("关闭装备进化");
        }
    }

    /// <summary>
    /// Checks only the box for the given type; GemMounting is checked only when its system is open,
    /// and any other value checks nothing.
    /// </summary>
    void SetDefaultCheckedTag(BlacksmithShopTagType type)
    {
        switch (type)
        {
            case BlacksmithShopTagType.EquipStrengthen:
                EquipStrengthenCheckBox.isChecked = true;
                break;
            case BlacksmithShopTagType.EquipEvolve:
                EquipEvolvCheckBox.isChecked = true;
                break;
            case BlacksmithShopTagType.GemMounting:
                if (Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemGemMount, false))
                {
                    EquipJewelMountingCheckBox.isChecked = true;
                }
                break;
            case BlacksmithShopTagType.GemSynth:
                EquipJewelSynthCheckBox.isChecked = true;
                break;
            case BlacksmithShopTagType.EquipReform:
                EquipReformCheckBox.isChecked = true;
                break;
        }
    }
}
