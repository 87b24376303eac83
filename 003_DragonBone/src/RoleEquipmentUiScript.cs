/*
 * Shows the equipment of the hero picked in RolePanelScript, with seven item slots, a 3D model,
 * level and experience, star-up progress and four notice markers, and lets bag picks equip or
 * replace items and slot events remove them. Start finds the slots before the first refresh,
 * because RefreshItemSlot writes into every slot without a null check. RefreshItemSlot is the
 * central redraw: it sets currentHero and currentSelectHeroID, which the notice checks, the
 * default-slot choice and the equip methods then read. Equip, replace and remove each change the
 * item and role data, send a WearItem_Request to the main server and broadcast Role_Equip_Change,
 * which this panel also listens for to redraw itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cmd;

public class RoleEquipmentUiScript : DataUpdatePanel
{
    /// <summary>
    /// Set by RefreshItemSlot and HeroDefaultAnimation; because it is static it is shared by every
    /// instance and keeps its value after this component is destroyed.
    /// </summary>
    public static RoleData currentHero = null;
    /// <summary>
    /// Assigned only by OnSelectEquip, to the slot it highlights.
    /// </summary>
    public static EquipItemSolt m_CurrentSelectSlot = null;

    public GameObject NeedItemFromBtn;
    public GameObject AddHeroExpBtn;
    public GameObject StarUpBtn;
    public GameObject AttackDefendBtn;
    public UILabel AttackDefendBtnText;
    public GameObject RoleAttriBtn;
    public UILabel RoleAttriBtnText;

    public UILabel NameLaber;
    public UILabel FightCapacity;
    public UILabel HeroExpLaber;
    public UILabel HeroLvLaber;
    public UILabel UpStarExpLaber;
    public UITexture UpStarNeedItemTexture;
    public UISlider UpStarSlider;
    public StarLayerLogic starLayerLogic;
    public UISprite QualitySprite;
    public UISprite RoleEvolveNotice; 
    public UISprite EquipEvolveNotice; 
    public GameObject EquipStrengthNotice; 
    public GameObject TalentSkillNotice; 
    public UILabel FightCapacityLabel;  
    public UILabel EquipEvolvBtnLabel; 
    public UILabel EquipStrengthenBtnLabel; 
    public UILabel RoleEvolvBtnLabel; 
    public UILabel SkillBtnLabel; 
    public UILabel SeeDetailLabel; 
    public UILabel ExpLabel; 
    public UILabel LvLabel; 
    public UILabel UpStarBtnLabel; 

    /// <summary>
    /// Key into m_RoleDatas; set by RefreshItemSlot and read by the equip, replace and remove
    /// requests and by EquipMatchingPart.
    /// </summary>
    private int currentSelectHeroID = 0;
    /// <summary>
    /// Index into choosedRole, used for level, type, gear and skill changes; in this class it is
    /// assigned only in Start, where it is set to 0.
    /// </summary>
    private int currentSelectHeroIndex = 0;
    /// <summary>
    /// The hero model under this panel; HeroDefaultAnimation destroys it and creates a new one on
    /// every rebuild.
    /// </summary>
    private iCombatInstance CombatInstance = null;
    List<int> _resourceList = new List<int>() ;
    /// <summary>
    /// One entry per slot object EquipSolt1 to EquipSolt7; an entry stays null when
    /// findResourceSlot cannot find its object. Going by EquipMatchingPart, index 3 holds item type
    /// 1, indexes 0 to 2 hold types 2 to 4, indexes 4 and 5 hold type 5 with subtypes 1 and 2, and
    /// index 6 holds type 9.
    /// </summary>
    private EquipItemSolt[] _resouceSlots = new EquipItemSolt[7] ;

    /// <summary>
    /// Written by UpdateHeroUpStar only when its key is in the table, so after a failed lookup it
    /// still holds the previous hero's config, which OnGetItemBtnClick then uses.
    /// </summary>
    ActorAdvancedConfig m_ActorAdvancedConfig = null;

    /// <summary>
    /// Same slot layout as the hero's equipment, filled only through FutureEquipMatchingPart.
    /// </summary>
    private int[] _FutureEquipments = new int[7] ;

    /// <summary>
    /// Slot OnSelectEquip highlights; 3 is the fallback when no slot qualifies.
    /// </summary>
    private int m_defaultEquipSelectIndex = 3;

    /// <summary>
    /// Reset to 3 on hero selection and recomputed from each Role_Equip_Item_Selected event.
    /// </summary>
    private int m_EquipSelectIndex = 3;


    /// <summary>
    /// Fills the static labels from localization keys and subscribes to five notification events.
    /// Each listener is removed in OnDestroy with the same method group, so adding or renaming a
    /// handler here needs the matching change there.
    /// </summary>
    private void Awake()
    {
        FightCapacityLabel.text = Localization.Localize("prefabs_93_01");
        EquipEvolvBtnLabel.text = Localization.Localize("prefabs_93_02");  
        EquipStrengthenBtnLabel.text = Localization.Localize("prefabs_93_03"); 
        RoleEvolvBtnLabel.text = Localization.Localize("prefabs_93_04"); 
        SkillBtnLabel.text = Localization.Localize("prefabs_93_05");  
        SeeDetailLabel.text = Localization.Localize("prefabs_93_06"); 
        ExpLabel.text = Localization.Localize("prefabs_93_07");  
        LvLabel.text = Localization.Localize("prefabs_93_08");  
        UpStarBtnLabel.text = Localization.Localize("prefabs_93_09");
        RoleAttriBtnText.text = Localization.Localize("prefabs_90_01");
        AttackDefendBtnText.text = Localization.Localize("prefabs_87_01");

        // Select_Hero gives a hero id and runs the full redraw plus default slot selection.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, InitEquipmentItemsSlotsData);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, OnDischargeEquipItem);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnRoleEquipItemSelected);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Attribute_Change, OnAttributeChange);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Role_Equip_Change, OnRoleEquipChange);
    }

    void OnDestroy()
    {

        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, InitEquipmentItemsSlotsData);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, OnDischargeEquipItem);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnRoleEquipItemSelected);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Attribute_Change, OnAttributeChange);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Role_Equip_Change, OnRoleEquipChange);
    }

	/// <summary>
	/// Unity calls Awake and OnEnable before Start, so the model and listeners already exist here.
	/// The order that follows matters: the slots must be found before InitEquipmentItemsSlotsData
	/// fills them.
	/// </summary>
	void Start () 
    {
        currentSelectHeroIndex = 0;
        Singleton<SystemMG>.Ins.SetUiSystemState(UiSystemState.RoleSystem);

        // These are NGUI UIEventListener assignments with "=", so each one replaces any earlier
        // click handler on that button.
        UIEventListener.Get(NeedItemFromBtn).onClick = OnGetItemBtnClick;
        UIEventListener.Get(AttackDefendBtn).onClick = OnAttackDefendBtnClick;
        UIEventListener.Get(RoleAttriBtn).onClick = OnRoleAttriInfoDescBtnClick;
        UIEventListener.Get(AddHeroExpBtn).onClick = OnAddHeroExBtnClick;
       

        findResourceSlot();
        // A bag already open beside this panel (the menu's bag, in the role system) hands its pieces on
        // to it; a bag opened later joins in its own Start.
        GameObject bag = GameObject.Find("BagPanel1(Clone)");
        if (bag != null)
            bag.GetComponent<BagUiScript>().onItemSelected = AddEquipmentResource;
        InitEquipmentItemsSlotsData(RolePanelScript.GetselectHeroId());

        // refreshItemSlot becomes this panel's data-update callback and is bound to this
        // gameObject.
        AddDataUpdateFunc(refreshItemSlot, gameObject);
    }

    /// <summary>
    /// Redraws the hero picked in RolePanelScript, then applies the tab's default slot highlight
    /// again.
    /// </summary>
    void refreshItemSlot()
    {
        RefreshItemSlot(RolePanelScript.GetselectHeroId());

        OnSelectEquip();
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so a slot object that is inactive at Start
    /// leaves its entry null. Each found slot gets its array index as grid id, has dragging turned
    /// off and gets DeleteEquipmentResource as click handler. Because of the "+=", running this a
    /// second time would subscribe that handler twice.
    /// </summary>
    void findResourceSlot()
    {
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            String EquipSloti = "EquipSolt" + (i + 1);
            if (GameObject.Find(EquipSloti) != null)
            {
                _resouceSlots[i] = GameObject.Find(EquipSloti).GetComponent<EquipItemSolt>();
                _resouceSlots[i].SetGridId(i);

                _resouceSlots[i].IsEnableDrag = false;
                _resouceSlots[i].onItemClicked += DeleteEquipmentResource;
            }
        }

    }

    public void CalculateHeroEquipedAttribute(int itemId)
    {
    }

    /// <summary>
    /// Called when the tab changes: it clears each slot's highlight, sets tips off in the
    /// strengthen, reform and evolve tabs and on in the others, then runs the default selection.
    /// Null slots are skipped.
    /// </summary>
    public void RefreshItemByTag ()
    {
        for(int i = 0; i < _resouceSlots.Length; i++)
        {
            if(null == _resouceSlots[i])
            {
                continue;
            }
            _resouceSlots[i].IsEnableDrag = false;
            _resouceSlots[i].CloseAllSlotShine();
            if(RolePanelTagType.EquipStrengthen == RolePanelScript.m_CurrentTagType || RolePanelTagType.EquipReform == RolePanelScript.m_CurrentTagType
                || RolePanelTagType.EquipEvolve == RolePanelScript.m_CurrentTagType)
            {
                _resouceSlots[i].IsNeedTips = false;
            }
            else
            {
                _resouceSlots[i].IsNeedTips = true;
            }
        }
        OnSelectEquip();
    }

    /// <summary>
    /// Acts only in the strengthen and evolve tabs and does nothing in other tabs. It picks the
    /// slot whose item can be strengthened or evolved, highlights it, stores it in
    /// m_CurrentSelectSlot and broadcasts Role_Equip_Item_Selected, which OnRoleEquipItemSelected
    /// in this panel receives as well.
    /// </summary>
    public void OnSelectEquip()
    {
        if(RolePanelTagType.EquipStrengthen == RolePanelScript.m_CurrentTagType
                || RolePanelTagType.EquipEvolve == RolePanelScript.m_CurrentTagType)
        {
            if (RolePanelTagType.EquipEvolve == RolePanelScript.m_CurrentTagType)
            {
                m_defaultEquipSelectIndex = GetDefaultEquipSelectIndexCanEvolve();
            }
            else if(RolePanelTagType.EquipStrengthen == RolePanelScript.m_CurrentTagType)
            {
                m_defaultEquipSelectIndex = GetDefaultEquipSelectIndexCanStrength();
            }
            else
            {
                m_defaultEquipSelectIndex = 3;
            }      
            

            // A slot that was not found at Start ends the selection here, without a highlight or a
            // broadcast.
            if(null == _resouceSlots[m_defaultEquipSelectIndex])
            {
                return;
            }
            _resouceSlots[m_defaultEquipSelectIndex].CloseAllSlotShine();
            _resouceSlots[m_defaultEquipSelectIndex].OpenSlotShine();
            m_CurrentSelectSlot = _resouceSlots[m_defaultEquipSelectIndex];
            Singleton<NotificationMG>.Ins.Broadcast<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, _resouceSlots[m_defaultEquipSelectIndex]);
        }
    }

    /// <summary>
    /// Needs currentHero to be set, so it runs in RefreshItemSlot after that assignment. Any attack
    /// type other than the three listed leaves the sprite as it was.
    /// </summary>
    void setAttackDefendBtn()
    {
        switch (currentHero._AttackType)
        {
            case HeroAttackType.NormalAttack:
                AttackDefendBtn.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "shuxing_1";
                break;
            case HeroAttackType.PenetratingAttack:
                AttackDefendBtn.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "shuxing_2";
                break;
            case HeroAttackType.MagicAttack:
                AttackDefendBtn.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "shuxing_3";
                break;

        }
    }

    void OnAttackDefendBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.AttackDeffendDescPanel, false, UIEffectType.None);
    }

    void OnRoleAttriInfoDescBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.RoleAttriInfoDescPanel, false, UIEffectType.None);
    }

    /// <summary>
    /// Returns the change as an NGUI colour-tagged string: 120 to 150 gives "(+30)" in the first
    /// colour, and 150 to 120 gives "(-30)" in the second, where the minus comes from ToString.
    /// Equal values give an empty string.
    /// </summary>
    string AttributeCompare(int oldNum, int newNum)
    {
        if (newNum - oldNum > 0)
        {
            return "[098c2b](+" + (newNum - oldNum).ToString() + ")[-]";
        }
        else if (newNum - oldNum < 0)
        {
            return "[FF0000](" + (newNum - oldNum).ToString() + ")[-]";
        }
        return string.Empty;
    }

    /// <summary>
    /// Only a met condition gets the colour tag; an unmet one is returned as it is.
    /// </summary>
    string ConditionIsAchieve(string str,bool hasAchieve)
    {
        if (hasAchieve)
        {
            return "[06ff00]" + str + "[-]";
        }
        return str;
    }

    /// <summary>
    /// Full redraw for one hero. It reads the role from m_RoleDatas by heroId and stores it as
    /// currentHero, sets quality, name and fighting capacity, refills the seven slots from
    /// _equipments (0 means empty), rebuilds the model, then shows experience, stars, star-up
    /// progress and notices. It needs all seven slot entries and at least seven equipment entries.
    /// </summary>
    void RefreshItemSlot(int heroId)
    {

        currentSelectHeroID = heroId;
        RoleData role = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId];
        currentHero = role;

        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, role.GetQuality());

        NameLaber.text = UnityUtility.GetColourStringByQuality(role._Name, role.GetQuality());
        FightCapacity.text = role.fightingCapacity.ToString();

        setAttackDefendBtn();

        for (int i = 0; i < _resouceSlots.Length; i++)
        {
            // Each slot is cleared first, so a slot whose item was removed since the last redraw
            // shows empty.
            _resouceSlots[i].ResetItemData(false);
            if (role._equipments[i] != 0)
            {
                int itemId = role._equipments[i];
                _resouceSlots[i].IsEnableDrag = false;
                if (RolePanelTagType.EquipStrengthen == RolePanelScript.m_CurrentTagType
                || RolePanelTagType.EquipReform == RolePanelScript.m_CurrentTagType
                || RolePanelTagType.EquipEvolve == RolePanelScript.m_CurrentTagType)
                {
                    _resouceSlots[i].IsNeedTips = false;
                }
                else
                {
                    _resouceSlots[i].IsNeedTips = true;
                }
                _resouceSlots[i].SetItemData(itemId);
            }
        }
        HeroDefaultAnimation();

        int currentHeroLv = role._Level;
        // The experience table is keyed by this offset plus the level: level 12 looks up
        // 110000012. A missing row leaves needExp at 0, so the label reads, for example, "350/0".
        int key = 110000000 + currentHeroLv;
        ActorExpConfig heroExpconfig = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(key);
        int needExp = 0;
        if (null != heroExpconfig)
        {
            needExp = heroExpconfig.LevelExp;
        }
        HeroExpLaber.text = role.exptub + "/" + needExp.ToString();
        HeroLvLaber.text = role._Level.ToString();

        starLayerLogic.SetStarActive(role.GetEvoloveStar(), role.GetMaxEvoloveStar());
        UpdateHeroUpStar();

        // Runs last because each notice check reads currentHero, which is set above.
        UpdateBtnNotice();
    }

    /// <summary>
    /// Each of the four markers is shown exactly when its check returns true.
    /// </summary>
    void UpdateBtnNotice()
    {
        

        if(UpdateRoleEvolveBtnNotice())
        {
            RoleEvolveNotice.gameObject.SetActive(true);
        }
        else
        {
            RoleEvolveNotice.gameObject.SetActive(false);
        }
        if(UpdateEquipEvolveBtnNotice())
        {
            EquipEvolveNotice.gameObject.SetActive(true);
        }
        else
        {
            EquipEvolveNotice.gameObject.SetActive(false);
        }
        EquipStrengthNotice.SetActive(UpdateEquipStrengthBtnNotice());
        TalentSkillNotice.SetActive(UpdateTalentSkillBtnNotice());
    }

    /// <summary>
    /// Returns false while the skill system is closed; otherwise the result of the talent-skill
    /// check for currentHero.
    /// </summary>
    bool UpdateTalentSkillBtnNotice()
    {
        if(false == Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleSkill, false))
        {
            return false;
        }
        return MainSceneNotice.CheckHeroTalentSkill(currentHero);
    }

    /// <summary>
    /// Returns false while the strength system is closed; otherwise the result of the shared
    /// equip-strength check for currentHero.
    /// </summary>
    bool UpdateEquipStrengthBtnNotice()
    {
        if(false == Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength, false))
        {
            return false;
        }
        return MainSceneNotice.CheckHeroCanEquipStrength(currentHero);
    }

    /// <summary>
    /// True only if the evolve system is open, a config exists for the hero's current quality, the
    /// hero's level reaches NeedHerolevel, and every required item with an id above 0 is owned in
    /// at least the required count. For example, with NeedItemNum1 at 5 and 4 owned, it returns
    /// false. An item missing from m_ItemDatas also gives false.
    /// </summary>
    bool UpdateRoleEvolveBtnNotice()
    {
        if (false == Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleEvolve, false))
        {
            return false ;
        }
        int currentQuality = currentHero.GetQuality() ;
        AdvancedNewConfig evolveConfig = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(currentQuality);
        if(null == evolveConfig)
        {
            DebugEx.Error("Can't find AdvancedNewConfig heroId = " + currentHero.heroID);
            return false;
        }
        if(currentHero._Level < evolveConfig.NeedHerolevel)
        {
            return false;
        }
        ItemData needItemData = null;
        if(evolveConfig.NeedItem1 > 0)
        {
            if(!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(evolveConfig.NeedItem1, out needItemData))
            {
              return false ;  
            }
            if(needItemData.itemnum < evolveConfig.NeedItemNum1)
            {
                return false;
            }
        }
        if(evolveConfig.NeedItem2 > 0)
        {
            if(!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(evolveConfig.NeedItem2, out needItemData))
            {
                return false;
            }
            if(needItemData.itemnum < evolveConfig.NeedItemNum2)
            {
                return false;
            }
        }
        if(evolveConfig.NeedItem3 > 0)
        {
            if(!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(evolveConfig.NeedItem3, out needItemData))
            {
                return false;
            }
            if(needItemData.itemnum < evolveConfig.NeedItemNum3)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// True as soon as any equipped item passes CheckEquipCanEvolve; empty entries (0) never pass.
    /// </summary>
    bool UpdateEquipEvolveBtnNotice()
    {
        if (false == Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve, false))
        {
            return false;
        }
        foreach (var itemId in currentHero._equipments)
        {
            if (CheckEquipCanEvolve(itemId))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Prefers slot 3, then takes the lowest qualifying index, and falls back to 3 when nothing
    /// qualifies. For example, if only slot 5 can evolve, it returns 5.
    /// </summary>
    int GetDefaultEquipSelectIndexCanEvolve()
    {
        if (CheckEquipCanEvolve(currentHero._equipments[3]))
        {
            return 3;
        }
        for (int i = 0; i < currentHero._equipments.Length; i++)
        {
            var itemId = currentHero._equipments[i];
            if (CheckEquipCanEvolve(itemId))
            {
                return i;
            }
        }
        return 3;
    }

    /// <summary>
    /// Same search as GetDefaultEquipSelectIndexCanEvolve, but uses CheckEquipCanStrength.
    /// </summary>
    int GetDefaultEquipSelectIndexCanStrength()
    {
        if (CheckEquipCanStrength(currentHero._equipments[3]))
        {
            return 3;
        }
        for (int i = 0; i < currentHero._equipments.Length; i++)
        {
            var itemId = currentHero._equipments[i];
            if(CheckEquipCanStrength(itemId))
            {
                return i;
            }
        }
        return 3;
    }

    /// <summary>
    /// An item can be strengthened while its strengthen level is below the level of the hero picked
    /// in RolePanelScript: level 19 against hero level 20 passes, and 20 against 20 fails. Id 0
    /// fails.
    /// </summary>
    bool CheckEquipCanStrength(int itemId)
    {
        if (0 == itemId)
        {
            return false;
        }
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId].GetStrengthenLv() >=
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()]._Level)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The evolve key is the item's config id plus 330000000, so config 1234 gives 330001234. An
    /// item whose key is not in the table cannot evolve. All three requirements must pass, and a
    /// requirement with id 0 counts as met.
    /// </summary>
    bool CheckEquipCanEvolve(int itemId)
    {
        if (0 == itemId)
        {
            return false;
        }
        EquitEvolveConfig itemEvolveConfig = null;
        int evolveId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._ConfigId + 330000000;
        if (Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(evolveId))
        {
            itemEvolveConfig = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(evolveId) ;
            if(NeedItemIsEnough(itemEvolveConfig.EvolveItemID1, itemEvolveConfig.EvolveItemNum1) &&
            NeedItemIsEnough(itemEvolveConfig.EvolveItemID2, itemEvolveConfig.EvolveItemNum2) && 
            NeedItemIsEnough(itemEvolveConfig.EvolveItemID3, itemEvolveConfig.EvolveItemNum3))
            {
                return true;
            }
        }
       
        return false;
    }

    /// <summary>
    /// A config id of 0 means there is no requirement and returns true. Otherwise
    /// PlayDataController decides, with false passed as its third argument.
    /// </summary>
    bool NeedItemIsEnough(int configID, int num)
    {
        if (0 == configID)
        {
            return true;
        }
        if (
            Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, num, false, configID))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks up the star-up config from the hero's config id and current star. If the key is
    /// missing, it logs and returns, leaving the slider, label and m_ActorAdvancedConfig as they
    /// were. At the maximum star it shows the finished state. Otherwise, when the first required
    /// item is set, it shows the button, the item icon, an owned/needed label and an
    /// owned-to-needed ratio on the slider. If that item id is 0 and the hero is below the maximum,
    /// nothing is changed.
    /// </summary>
    void UpdateHeroUpStar()
    {
        int roleConfigId = currentHero._ConfigId;

        // For config 100100005 at star 2: max(-8995,0)=0 and min(5,500)=5, so the key is
        // 100800000+500+2=100800502. For config 100109010 at star 0: 10+500=510, so the key is
        // 100851000.
        int evolveID = 100800000 + (Math.Max(roleConfigId - 100109000, 0) + Math.Min(roleConfigId - 100100000, 500)) * 100 + currentHero.GetEvoloveStar();
        if (!Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().ContainsKey(evolveID))
        {
            Debug.LogError("ActorAdvancedTable is not contains key" + evolveID);
            return;
        }
        m_ActorAdvancedConfig = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(evolveID);
        RoleData currentSelectHeroData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[this.currentSelectHeroID];
        // Reads the same record RefreshItemSlot put in currentHero, because both use
        // currentSelectHeroID.
        if (currentSelectHeroData.GetEvoloveStar() >= currentSelectHeroData.GetMaxEvoloveStar())
        {
            maxStarLevel();
        }
        else if (m_ActorAdvancedConfig.AdvancedNeedItem1 != 0)
        {
            StarUpBtn.SetActive(true);
            UpStarSlider.foreground.GetComponent<UISprite>().spriteName = "Progress _01";
            UpStarSlider.foreground.GetComponent<UISprite>().type = UISprite.Type.Sliced;
            ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_ActorAdvancedConfig.AdvancedNeedItem1);
            UpStarExpLaber.text = UnityUtility.GetNeedAndOwnColourString(m_ActorAdvancedConfig.AdvancedItemNum1, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_ActorAdvancedConfig.AdvancedNeedItem1));
            TexTexture equip = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemConfig.IconName, itemConfig.IconAtlas);
            if (equip != null)
            {
                equip.setUITexture(UpStarNeedItemTexture);
            }
            UpStarNeedItemTexture.transform.localScale = new Vector3(40, 40, 1);

            // Casting to float avoids integer division: 15 owned and 30 needed gives 0.5 rather
            // than 0.
            UpStarSlider.sliderValue = (float)Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_ActorAdvancedConfig.AdvancedNeedItem1) / m_ActorAdvancedConfig.AdvancedItemNum1;
        }
    }

    /// <summary>
    /// Finished state: hides the star-up button, shows the localized label and fills the slider
    /// using a different bar sprite.
    /// </summary>
    void maxStarLevel()
    {
        StarUpBtn.SetActive(false);
        UpStarExpLaber.text = Localization.instance.Get("Advanced_001");
        UpStarSlider.sliderValue = 100;
        UpStarSlider.foreground.GetComponent<UISprite>().spriteName = "Progress_06";
        UpStarSlider.foreground.GetComponent<UISprite>().type = UISprite.Type.Sliced;
    }

    /// <summary>
    /// Opens the item-source panel for the first star-up item and its required count; it does
    /// nothing until UpdateHeroUpStar has stored a config.
    /// </summary>
    void OnGetItemBtnClick(GameObject obj)
    {
        if (null != m_ActorAdvancedConfig)
        {
            GetGoodWayPanelUIScript.Create(m_ActorAdvancedConfig.AdvancedNeedItem1, m_ActorAdvancedConfig.AdvancedItemNum1);
        }
        
    }

    void OnAddHeroExBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.HeroExpDrugPanel, true, UIEffectType.None);
    }

    /// <summary>
    /// Ignores the heroId it receives and redraws the hero picked in RolePanelScript. The
    /// Role_Equip_Change broadcasts from the equip, replace and remove methods are among the events
    /// that reach this handler.
    /// </summary>
    void OnRoleEquipChange(int heroId)
    {
        RefreshItemSlot(RolePanelScript.GetselectHeroId());
    }

    /// <summary>
    /// Handles hero selection: it resets the equip index, redraws for the given id and applies the
    /// tab's default slot.
    /// </summary>
    void InitEquipmentItemsSlotsData(int heroId)
    {
        m_EquipSelectIndex = 3;

        RefreshItemSlot(heroId);

        OnSelectEquip();
    }

    /// <summary>
    /// Takes avatar ids from the items in slot 6 and slot 3. It rebuilds the model first and then
    /// applies the weapon to the new instance; in the reverse order, the weapon would go onto an
    /// instance that HeroDefaultAnimation then destroys. With an empty weapon slot, the model keeps
    /// its default weapon.
    /// </summary>
    void changeHeroAnimation()
    {
        int weaponId = 0;
        int fashionId = 0;

        if (_resouceSlots[6].ItemId != 0)
        {
            fashionId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resouceSlots[6].ItemId].AvatarID;
        }

        if (_resouceSlots[3].ItemId != 0)
        {
            weaponId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resouceSlots[3].ItemId].AvatarID;
        }
        
            ChangeAvatarEquipment(fashionId);

            if (weaponId != 0)
            {
                PlayerCreator.ChangeWeapon(weaponId, CombatInstance);
            }
    }

    /// <summary>
    /// Destroys any previous model, then creates one for the hero picked in RolePanelScript under
    /// this transform, at a fixed local position and 1.2 scale on x and y. It also sets
    /// currentHero, which on the first OnEnable happens before Start.
    /// </summary>
    void HeroDefaultAnimation()
    {
        if (CombatInstance != null)
        {
            Destroy(CombatInstance.gameObject);
            CombatInstance = null;
        }

        int selectHeroId = RolePanelScript.GetselectHeroId();
        RoleData currentSelectHeroData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[selectHeroId];
        currentHero = currentSelectHeroData;
        CombatInstance = new UIPlayerCreator().CreateIns(currentHero, transform);
        CombatInstance.transform.localPosition = new Vector3(21, 46, -5);
        CombatInstance.transform.localScale = new Vector3(1.2f, 1.2f, CombatInstance.transform.localScale.z);
    }

    /// <summary>
    /// Updates only the fighting capacity label, for the hero last drawn by RefreshItemSlot.
    /// </summary>
    void OnAttributeChange()
    {
        int m_CurrntSelectId = currentSelectHeroID;
        RoleData currentSelectHeroData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurrntSelectId];
        FightCapacity.text = currentSelectHeroData.fightingCapacity.ToString();
    }

    /// <summary>
    /// Rebuilds the whole model from the hero's data through HeroDefaultAnimation.
    /// </summary>
    void ChangeAvatarEquipment(int avatarEquipmentId)
    {
        HeroDefaultAnimation();
    }

    /// <summary>
    /// Looks up the weapon config by id and, for each of its two bone/texture pairs, sends a
    /// partial avatar change event to CombatInstance when none of the bone, texture and atlas names
    /// is empty. Id 0 returns before any lookup.
    /// </summary>
    void ChangeWeapon(int weaponID)
    {
        int weaponModelId = 0;
        weaponModelId = weaponID;
        if (0 == weaponModelId)
        {
            return;
        }
        WeaponConfig weaponConfig = Singleton<ConfigMG>.Ins.m_WeaponTable.GetConfigByKey(weaponModelId);
        if (string.Empty != weaponConfig.BoneName1 && string.Empty != weaponConfig.TextureName1 && string.Empty != weaponConfig.ResAtalas)
        {
            CombatEventData e = new CombatEventData(weaponConfig.BoneName1, weaponConfig.TextureName1, weaponConfig.ResAtalas);
            CombatInstance.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, null, e);
        }
        if (string.Empty != weaponConfig.BoneName2 && string.Empty != weaponConfig.TextureName2 && string.Empty != weaponConfig.ResAtalas)
        {
            CombatEventData e = new CombatEventData(weaponConfig.BoneName2, weaponConfig.TextureName2, weaponConfig.ResAtalas);
            CombatInstance.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, null, e);
        }
        
    }

    /// <summary>
    /// Rebuilds the model every time the panel becomes enabled.
    /// </summary>
    void OnEnable()
    {
        HeroDefaultAnimation();
    }

    void OnDisable()
    {
    }

    void Update () {
	
	}

    /// <summary>
    /// Maps an item type to a slot index: type 1 goes to 3, types 2 to 4 go to 0 to 2, type 5 goes
    /// to 4 or 5 by subtype 1 or 2, and type 9 goes to 6. Any other type, or type 5 with another
    /// subtype, writes nothing.
    /// </summary>
    void FutureEquipMatchingPart(int _type, int _subtype, int itemID)
    {
        switch (_type)
        {
            case 1:
                _FutureEquipments[3] = itemID;
                break;
            case 2:
                _FutureEquipments[0] = itemID;
                break;
            case 3:
                _FutureEquipments[1] = itemID;
                break;
            case 4:
                _FutureEquipments[2] = itemID;
                break;
            case 5:
                if (_subtype == 1) _FutureEquipments[4] = itemID;
                else if (_subtype == 2) _FutureEquipments[5] = itemID;
                break;
            case 9:
                _FutureEquipments[6] = itemID;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Uses the same type-to-slot mapping as FutureEquipMatchingPart, but writes into the shown
    /// hero's equipment, which RefreshItemSlot reads.
    /// </summary>
    void EquipMatchingPart(int _type, int _subtype, int itemID)
    {
        switch (_type)
        {
            case 1:
                Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[3] = itemID;
                break;
            case 2:
                Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[0] = itemID;
                break;
            case 3:
                Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[1] = itemID;
                break;
            case 4:
                Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[2] = itemID;
                break;
            case 5:
                if (_subtype == 1) Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[4] = itemID;
                else if (_subtype == 2) Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[5] = itemID;
                break;
            case 9:
                Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[currentSelectHeroID]._equipments[6] = itemID;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// First compares the item's required level with the hero's level: needing 30 with a level-25
    /// hero shows the first alert and returns false. Type 1 then needs a subtype equal to one of
    /// the hero's two weapon-equip values, types 2 to 4 need subtype 0 or the hero's EquipType,
    /// type 5 always passes, and type 9 needs the hero's FashionType. Every other case shows the
    /// second alert and returns false.
    /// </summary>
    bool CheckCanEquipt(int _type, int _subtype, int itemID)
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemID]._needLv > Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Level)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100008), null);
            return false;
        }
        if (_type == 1)
        {
            if (_subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.WeaponEquip1
               || _subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.WeaponEquip2)
            {
                return true;
            }
        }
        else if (_type >= 2 && _type <= 4)
        {
            if (_subtype == 0 || _subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.EquipType)
            {
                return true;
            }
        }
        else if (_type == 5)
        {
            return true;
        }
        else if(_type == 9)
        {
            if (_subtype == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._ActorData.FashionType)
            {
                return true;
            }
        }
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100007), null);
        return false;
    }
    /// <summary>
    /// Equips into an empty slot. It sets the item's owner, shows it in the slot, writes it into
    /// the role's equipment, records the avatar id for slot 3 (weapon) or slot 6 (avatar), adds the
    /// item's related skill if it has one, broadcasts the change, rebuilds the model, and sends the
    /// wear request with nothing taken off.
    /// </summary>
    void EquiptItem(int resourceId, int index, int currentSelectHeroID)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].heroID = currentSelectHeroID;
        _resouceSlots[index].SetItemData(resourceId);

        EquipMatchingPart(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype, resourceId);
        if (index == 3)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Weapon] = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        if (index == 6)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Avatar] = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        int configId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._ConfigId;
        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(configId);
        int relateSkillId = itemConfig.RelateSkillID;
        if (relateSkillId != 0)
        {
            RoleSkillData roleItemSkillData = new RoleSkillData(relateSkillId);
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._skillDatas.AddEquipSkill(roleItemSkillData);
        }

        // Broadcast before changeHeroAnimation, which reads the slot contents set above.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, currentSelectHeroID);
        changeHeroAnimation();
        WearItem_Request cmd = new WearItem_Request();
        cmd.heroidx = currentSelectHeroID;
        cmd.onitem = resourceId;
        cmd.downitem = 0;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_WEAR_EQUIP, cmd);
    }

    /// <summary>
    /// Replaces the item in an occupied slot. The old item is read from the slot to clear its owner
    /// and to fill downitem before SetItemData overwrites that slot, so those reads must stay ahead
    /// of it. The rest follows EquiptItem, except that the request is sent first.
    /// </summary>
    void ChangeEquiptItem(int resourceId, int index, int currentSelectHeroID, ClickableSlotLogic solt)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].heroID = currentSelectHeroID;
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resouceSlots[index].ItemId].heroID = 0;
        WearItem_Request cmd = new WearItem_Request();
        cmd.heroidx = currentSelectHeroID;
        cmd.onitem = resourceId;
        cmd.downitem = _resouceSlots[index].ItemId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_WEAR_EQUIP, cmd);

        _resouceSlots[index].SetItemData(resourceId);
        EquipMatchingPart(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype, resourceId);
        if (index == 3)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Weapon] = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        if (index == 6)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Avatar] = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId].AvatarID;
        }
        int configId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._ConfigId;
        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(configId);
        int relateSkillId = itemConfig.RelateSkillID;
        if (relateSkillId != 0)
        {
            RoleSkillData roleItemSkillData = new RoleSkillData(relateSkillId);
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._skillDatas.AddEquipSkill(roleItemSkillData);
        }


        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, currentSelectHeroID);
        changeHeroAnimation();
    }

    /// <summary>
    /// Plays a sound, then walks the slots in order. The first slot whose type (and, for slots 4
    /// and 5, also subtype) matches the item decides the outcome: a failed CheckCanEquipt returns
    /// false, an empty slot is equipped and returns true, and an occupied slot is replaced and
    /// returns false. It returns false when no slot matches. Slot entries are used without a null
    /// check.
    /// </summary>
    public bool AddEquipmentResource(ClickableSlotLogic solt)
    {
		SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
		
        int resourceId = solt.ItemId;
        for (int i = 0; i < _resouceSlots.Length; i++)
        {
                
            if (false == _resouceSlots[i].HasItem())
            {
                // Slots 0 to 3 and 6 match on type alone; slots 4 and 5 share a type and are told
                // apart by subtype.
                if (i <= 3 || i == 6)
                {
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type == _resouceSlots[i]._EquipType)
                    {
                        
                        if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype, resourceId))
                        {
                            return false;
                        }

                        EquiptItem(resourceId, i, currentSelectHeroID);
                        return true;
                    }
                }
                else
                {
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type == _resouceSlots[i]._EquipType && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype == _resouceSlots[i]._SubType)
                    {
                        if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype, resourceId))
                        {
                            return false;
                        }

                        EquiptItem(resourceId, i, currentSelectHeroID);
                        return true;
                    }

                    
                }
            }
            else
			{
                if (i <= 3 || i == 6)
                {
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type == _resouceSlots[i]._EquipType)
                    {
                        if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype, resourceId))
                        {
                            return false;
                        }

                       
                        // A replacement also returns false, so the caller gets the same result as
                        // for a rejected item.
                        ChangeEquiptItem(resourceId, i, currentSelectHeroID, solt);
                        return false;
                    }
                }
                else
                {
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type == _resouceSlots[i]._EquipType && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype == _resouceSlots[i]._SubType)
                    {
                        if (!CheckCanEquipt(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._type, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[resourceId]._Subtype, resourceId))
                        {
                            return false;
                        }

                        ChangeEquiptItem(resourceId, i, currentSelectHeroID, solt);
                        return false;


                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Removes an equipped item: it clears the owner, the equipment entry at the slot's GridID (for
    /// slots from findResourceSlot, the index set by SetGridId) and the weapon or avatar gear for
    /// slots 3 and 6. It passes an empty RoleSkillData to AddEquipSkill, sends the request with the
    /// item as downitem, and broadcasts the change.
    /// </summary>
    void OnDischargeEquipItem(ClickableSlotLogic solt)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[solt.ItemId].heroID = 0;

        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero]._equipments[solt.GridID] = 0;
        if (solt.GridID == 3)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Weapon] = 0;
        }
        if (solt.GridID == 6)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._Gears[GearType.Avatar] = 0;
        }

        RoleSkillData roleItemSkillData = new RoleSkillData();
        Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[currentSelectHeroIndex]._skillDatas.AddEquipSkill(roleItemSkillData);

        
        WearItem_Request cmd = new WearItem_Request();
        cmd.heroidx = currentSelectHeroID;
        cmd.onitem = 0;
        cmd.downitem = solt.ItemId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_WEAR_EQUIP, cmd);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, currentSelectHeroID);
        // The slot is cleared before changeHeroAnimation, which reads slots 3 and 6, so a removed
        // weapon or avatar is not put back on the model.
        solt.ResetItemData(false);
        changeHeroAnimation();
    }

    /// <summary>
    /// Records the index of the last equipment entry equal to the selected item's id, or 3 when
    /// none matches. For example, if the item sits only at index 4, the result is 4.
    /// </summary>
    public void OnRoleEquipItemSelected(ClickableSlotLogic solt)
    {
        m_EquipSelectIndex = -1;
        for (int i = 0; i < currentHero._equipments.Length; i++)
        {
            if (solt.ItemId == currentHero._equipments[i])
            {
                m_EquipSelectIndex = i;
            }
        }
        m_EquipSelectIndex = m_EquipSelectIndex > -1 ? m_EquipSelectIndex : 3;
    }

    /// <summary>
    /// Clears the clicked slot only if its item id is in _resourceList, and removes that id;
    /// otherwise it does nothing.
    /// </summary>
    public void DeleteEquipmentResource(ClickableSlotLogic slot)
    {
        if (_resourceList.Contains(slot.ItemId))
        {
            _resourceList.Remove(slot.ItemId);
            slot.ResetItemData(false);
        }
    }
}
