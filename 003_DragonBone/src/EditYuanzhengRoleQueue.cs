/*
 * Builds the pre-battle team screen for expedition and friend-challenge fights: the player's owned
 * heroes in a scrollable grid of six-slot rows, up to four chosen heroes, the enemy's chosen
 * heroes and final skill, and both sides' total fighting capacity. Start fixes the call order:
 * setIfConsiderHP sets needConsiderHP first, because the dead-hero pruning, slot states and grid
 * fill all read it. Next initHeroStorage builds the role-filtered lists and rows, and only then
 * are the chosen slots refreshed. The start button sends every owned hero's attributes to the
 * server, and OnCheckHeroAttribute later broadcasts the level selection and runs mCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Cmd;

public class EditYuanzhengRoleQueue : MonoBehaviour
{
    public GameObject hasHerosGridLayer;
    public GameObject outFightHerosGridLayer;
    public GameObject CloseBtn;  
    public GameObject StartBtn;
    public GameObject FinalSkillBtn;
    public UITexture FinalSkillIcon;
    public UILabel FinalSkillName;
    public GameObject HasHeroPanel;
    public UILabel FCLabel;
	public UILabel SelectAllBtnLabel;
	public UILabel SelectAssistBtnLabel;
	public UILabel SelectDamageBtnLabel;
	public UILabel SelectTankBtnLabel;
	public UILabel CapacityLabel;
	public UILabel FinalSkillLabel;
	public UILabel StartBtnLabel;
    public UILabel CDLabel;

    public GameObject EnemyOutFightHerosGridLayer;
    public GameObject EnemySkillNode;
    public UITexture EnemySkillIcon;
    public UILabel EnemySkillName;
    public UILabel EnemyCapacityLabel;
    public UILabel EnemyName;
	public UILabel EnemyCapacityPreLabel;

    public GameObject FriendChallangeVoucherNode;

    /// <summary>
    /// Invoked with no arguments by OnCheckHeroAttribute once it receives type 0; a null mCallback
    /// is skipped.
    /// </summary>
    public delegate void OnStartCallback();
    public OnStartCallback mCallback;

    /// <summary>
    /// Passed unchanged as the Select_Level broadcast payload; this class never assigns it.
    /// </summary>
    public LevelInfo _levelInfo;

    /// <summary>
    /// Each listener added here has a matching RemoveListener in OnDestroy, so a new subscription
    /// needs its own removal there.
    /// </summary>
    void Awake()
    {
		SelectAllBtnLabel.text = Localization.Localize("prefabs_89_01");
		SelectAssistBtnLabel.text = Localization.Localize("prefabs_89_02");
		SelectDamageBtnLabel.text = Localization.Localize("prefabs_89_03");
		SelectTankBtnLabel.text = Localization.Localize("prefabs_89_04");
		CapacityLabel.text = Localization.Localize("prefabs_89_05");
		FinalSkillLabel.text = Localization.Localize("prefabs_89_06");
		StartBtnLabel.text = Localization.Localize("prefabs_89_07");
		EnemyCapacityPreLabel.text = Localization.Localize("prefabs_30_10");
        FriendChallangeVoucherNode.SetActive(false);
        NotificationMG.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, refreshOutFightHeros);
        NotificationMG.Ins.AddListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
        NotificationMG.Ins.AddListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
        NotificationMG.Ins.AddListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);
    }
    
    void Start()
    {
        // The collider stays off until enableStartBtn runs 0.5 seconds later, so the start button
        // can't be clicked while the panel is still being filled.
        StartBtn.GetComponent<BoxCollider>().enabled = false;
        UIEventListener.Get(StartBtn).onClick = OnStartBtnClick;
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(FinalSkillBtn).onClick = OnFinalSkillBtnClick;
        // Must run before delDeadYuanzhengOutFightHero and initHeroStorage, since both read
        // needConsiderHP and would otherwise see its default false.
        setIfConsiderHP();
        delDeadYuanzhengOutFightHero();
        initHeroStorage();
        refreshOutFightHeros();
        refreshEnemyHeros();
        OnRefreshFinalSkillUi();
        OnrefreshEnemyFinalSkillUi();
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.RoleQueue, EventHandleType.Immediately, EventHandleType.InUpdate);
        // Invoke finds the method by its string name, so renaming enableStartBtn silently stops
        // the button from ever being enabled.
        Invoke("enableStartBtn", 0.5f);
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, false))
        {
            FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(true);
        }
        else 
        {
            FinalSkillBtn.transform.FindChild("Lock").gameObject.SetActive(false);
        }
        // Runs last so the HP state is applied to slots that refreshOutFightHeros and
        // refreshEnemyHeros have already filled.
        setYuanzhengHeroState();
    }

    void Update()
    {
        // Every frame redraws the countdown from the shared cooldown value; refreshBattleCD only
        // changes its own copy.
        refreshBattleCD(FriendCD.Ins.FriendChallangeCD);
    }

    void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener(AllEvent.Role_Out_Fight_Refresh, refreshOutFightHeros);
        NotificationMG.Ins.RemoveListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
        NotificationMG.Ins.RemoveListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
        NotificationMG.Ins.RemoveListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI
                                   , PanelType.RoleQueue
                                   , null
                                   , EventHandleType.InUpdate);
    }

    void setIfConsiderHP()
    {
        // Friend challenges ignore hero HP and show the ticket count. Only expeditions take HP
        // into account.
        if (DataCenter.Ins.m_FriendData.IsInFriend)
        {
            needConsiderHP = false;
            // 好友挑战,显示门票数.
            showFriendChallangeVoucher();
        }
        else if (DataCenter.Ins.m_YuanzhengData.isInYuanzheng)
        {
            needConsiderHP = true;
        }
        else
        {
            needConsiderHP = false;
        }
    }

    /// <summary>
    /// Shows the friend-challenge ticket: the item config id comes from the "FriendFightItem"
    /// setting, and the icon and owned count come from that item. A missing texture leaves the icon
    /// as it was.
    /// </summary>
    void showFriendChallangeVoucher()
    {
        FriendChallangeVoucherNode.SetActive(true);
        GameObject icon = FriendChallangeVoucherNode.transform.FindChild("Texture").gameObject;
        GameObject num = FriendChallangeVoucherNode.transform.FindChild("Label").gameObject;
        int ConfigID = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendFightItem").Value;
        ItemConfig _itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(ConfigID);
        if (icon!=null) 
        {
            TexTexture texAsset = Singleton<TextureAtlasMG>.Ins.getTextureByName(_itemConfig.IconName, _itemConfig.IconAtlas);
            if (texAsset != null) 
            {
                texAsset.setUITexture(icon.GetComponent<UITexture>());
            }
        }
        if (num!=null)
        {
            num.GetComponent<UILabel>().text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(ConfigID).ToString();
        }
    }

    /// <summary>
    /// Does nothing outside expeditions; otherwise it tags our four chosen slots and the enemy
    /// slots with their side so each can show HP.
    /// </summary>
    void setYuanzhengHeroState()
    {
        if (!needConsiderHP)
        {
            return;
        }
        setHeroHPState(outFightHerosGridLayer, HeroState.My);
        setHeroHPState(EnemyOutFightHerosGridLayer, HeroState.Enemy);
    }
    /// <summary>
    /// Every child of obj must carry a HeroAvatarSlot, since GetComponent's result is used without
    /// a null check.
    /// </summary>
    void setHeroHPState(GameObject obj, HeroState _state)
    {
        int iChildCount = obj.transform.childCount;
        for (int i = 0 ; i < iChildCount ; ++i)
        {
            Transform child = obj.transform.GetChild(i);
            child.gameObject.GetComponent<HeroAvatarSlot>().setHeroState(_state);
        } 
    }

    void OnCheckHeroAttribute(int type)
    {
        // Any type other than 0 is ignored, so nothing is broadcast and mCallback does not run.
        if (type == 0)
        {
            NotificationMG.Ins.Broadcast<LevelInfo, GameObject>(AllEvent.Select_Level, _levelInfo, null);
            if (mCallback != null)
            {
                mCallback();
            }
        }
    }

    //初始化最终技能bar
    void OnRefreshFinalSkillUi()
    {
        int SkillId = DataCenter.Ins.m_PlayerData.finalSkillId;
        // A skill id of 0 leaves the icon and name as they were, unlike the enemy version below,
        // which hides its node.
        if (SkillId == 0)
        {
            return;
        }
        UpanishadMainSkillConfig config = ConfigMG.Ins.m_UpanishadMainSkillTable.GetConfigByKey(SkillId);
        TexTexture texture = TextureAtlasMG.Ins.getTextureByName(config.SkillIconName, config.SkillIconAtlas);
        texture.setUITexture(FinalSkillIcon);
        FinalSkillName.text = Localization.instance.Get(config.Name);
    }

    //初始化敌人最终技能bar
    void OnrefreshEnemyFinalSkillUi()
    {
        int SkillId = DataCenter.Ins.enemyPlayer.finalSkillId;
        if (SkillId == 0)
        {
            EnemySkillNode.SetActive(false);
            return;
        }
        UpanishadMainSkillConfig config = ConfigMG.Ins.m_UpanishadMainSkillTable.GetConfigByKey(SkillId);
        TexTexture texture = TextureAtlasMG.Ins.getTextureByName(config.SkillIconName, config.SkillIconAtlas);
        texture.setUITexture(EnemySkillIcon);
        EnemySkillName.text = Localization.instance.Get(config.Name);
    }
    //最终技能确认按钮,选择技能
    void OnFinalSkillBtnClick(GameObject go)
    {      
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.FinalSkill, true))
        {
            return;
        }
        // Opens the skill picker; the Update_Equip_FinalSkill_UI listener from Awake then redraws
        // the bar through OnRefreshFinalSkillUi.
        UiFactory.Ins.ShowModalUI(UiPrefabName.FinalSkillPanel, false, UIEffectType.None);
    }

    void enableStartBtn()
    {
        StartBtn.GetComponent<BoxCollider>().enabled = true;
    }

    #region 角色处理

    /// <summary>
    /// Filtered copies built once in initHeroStorage; switching the filter swaps which list
    /// HasShopHerosList points to without rebuilding any of them.
    /// </summary>
    private List<ShopHeroData> DamageHerosList = new List<ShopHeroData>();//输出角色
    private List<ShopHeroData> TankHerosList = new List<ShopHeroData>();//坦克角色
    private List<ShopHeroData> AssistHerosList = new List<ShopHeroData>();//辅助角色
    private List<ShopHeroData> AllHerosList = new List<ShopHeroData>();//全部角色
    
    /// <summary>
    /// The list the grid currently shows; all row counts and slot indexes are computed from it.
    /// </summary>
    List<ShopHeroData> HasShopHerosList;

    private UIDraggablePanelEx m_hasHeroDraggablePanel;
    private int currentSelectHeroType;//当前选中的角色职业类型, 0 - 全部, 1 - 坦克, 2 - 输出, 3 - 辅助.
    /// <summary>
    /// Row count sized once from AllHerosList. The filtered lists are subsets of it, so
    /// resetPosition never asks for more rows than were created.
    /// </summary>
    private int HeroAvatarItemNums;//列表显示的行数
    bool needConsiderHP;//是否需要考虑hp

    /// <summary>
    /// Keeps each shop hero whose ActorHeroID matches an owned role; heroType 0 keeps every role
    /// type. The inner break adds a shop entry at most once even if several roles match it.
    /// </summary>
    List<ShopHeroData> initHeroList(int heroType)
    {
        List<ShopHeroData> currentList = new List<ShopHeroData>();
        foreach (ShopHeroData item in HeroShopMG.Ins.shopHerosList)
        {
            foreach (RoleData _heroData in DataCenter.Ins.m_PlayerData.m_RoleDatas.Values)
            {
                if (_heroData.heroID == item.heroShopConfig.ActorHeroID)
                {
                    if (heroType == 0 || item.heroShopConfig.HeroType == heroType)
                    {
                        currentList.Add(item);
                        break;
                    }
                }
            }
        }
        currentList.Sort(dataCompare);
        return currentList;
    }

    /// <summary>
    /// Orders by role level, highest first, with ties broken by smaller ActorHeroID first. For
    /// example, levels 30 and 20 give ret = 1, returned as -1, so the level 30 hero comes first.
    /// </summary>
    int dataCompare(ShopHeroData a, ShopHeroData b)
    {
        int ret = 0;
        RoleData a_roleDate = DataCenter.Ins.m_PlayerData.m_RoleDatas[a.heroShopConfig.ActorHeroID];
        RoleData b_roleDate = DataCenter.Ins.m_PlayerData.m_RoleDatas[b.heroShopConfig.ActorHeroID];
        if (a_roleDate == null && b_roleDate == null)
        {
            // When both roles are null the comparison falls back to ActorHeroID alone.
            return b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
        }
        if (a_roleDate == null) { return -1; }
        if (b_roleDate == null) { return 1; }
        ret = a_roleDate._Level.CompareTo(b_roleDate._Level);
        if (ret==0)
        {
            ret = b.heroShopConfig.ActorHeroID.CompareTo(a.heroShopConfig.ActorHeroID);
		}
		// Negating reverses both comparisons. Level becomes descending, and the reversed id
		// comparison becomes ascending id.
		return ret * -1;
	}

	void initHeroStorage()
	{
        AllHerosList = initHeroList(0);
        TankHerosList = initHeroList(1);
        DamageHerosList = initHeroList(2);
        AssistHerosList = initHeroList(3);
        HasShopHerosList = AllHerosList;
        GameObject hasHeroItemPrefab = InputOutputMG.Ins.LoadResource("Prefab/UI/RolePanel/HeroAvatarsItem");
        m_hasHeroDraggablePanel = HasHeroPanel.GetComponent<UIDraggablePanelEx>();
        // Integer division plus one always gives a spare row: 7 heroes give 2 rows, and exactly 12
        // give 3 rows, with the last one fully hidden.
        HeroAvatarItemNums = HasShopHerosList.Count / 6 + 1;
        for (int i = 0; i < HeroAvatarItemNums; i++)
        {
            GameObject child = NGUITools.AddChild(hasHerosGridLayer, hasHeroItemPrefab);
			child.name += i.ToString();
			m_hasHeroDraggablePanel.AddChildGameObject(child);
			child.transform.localPosition = new Vector3(0, 0, -10);
			// The callback registered here returns immediately, so row contents are written only
			// by setHasHeroItemData through resetPosition.
			m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChangeTest);
        }
	}

	void refreshOutFightHeros()
	{
		// The layout has exactly four team slots named HeroAvatarSlot1 to HeroAvatarSlot4. Slots
		// past the chosen count are hidden.
		for (int index = 0; index < 4; index++)
		{
			GameObject outFightHeroSlot = outFightHerosGridLayer.transform.FindChild("HeroAvatarSlot" + (index + 1).ToString()).gameObject;
			if (index < DataCenter.Ins.choosedRole.Count)
			{
				RoleData _roleData = DataCenter.Ins.choosedRole[index];
				setOutFightHero(outFightHeroSlot, _roleData.heroID);
				outFightHeroSlot.SetActive(true);
			}
			else
			{
				outFightHeroSlot.SetActive(false);
			}
		}
        // Grid Reposition closes the gaps left by hidden slots; the owned grid is then redrawn so
        // the in-team markers match the new team.
        outFightHerosGridLayer.GetComponent<UIGrid>().Reposition();
		resetPosition();
		UpdateAllItems();
        setFightCapability();
    }
    /// <summary>
    /// During an expedition a hero with HP at or below 0 returns early, so the slot keeps whatever
    /// content it already had. Lookup goes through AllHerosList, which initHeroStorage must have
    /// filled.
    /// </summary>
    void setOutFightHero(GameObject obj, int heroId)
    {
        if (DataCenter.Ins.m_YuanzhengData.isInYuanzheng && Singleton<YuanzhengMG>.Ins.getHeroHpById(heroId) <= 0)
        {
            return;
        }
        foreach (ShopHeroData item in AllHerosList)
        {
            if (item.heroShopConfig.ActorHeroID == heroId)
            {
				obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(item, false, false, false, false);
                obj.GetComponent<HeroAvatarSlot>().setQuality(DataCenter.Ins.m_PlayerData.m_RoleDatas[heroId].GetQuality());
                break;
            }
        }
    }

	void refreshEnemyHeros()
	{
        // Walks every enemy slot by name, but setEnemyHero returns early past the enemy team size,
        // so extra slots keep their prefab content.
        int iChildCount = EnemyOutFightHerosGridLayer.transform.childCount;
        for (int index = 0 ; index < iChildCount ; ++index )
        {
            GameObject EnemyOutFightHeroSlot = EnemyOutFightHerosGridLayer.transform.FindChild("HeroAvatarSlot" + (index + 1).ToString()).gameObject;
            setEnemyHero(EnemyOutFightHeroSlot, index);
        }
    }
    void setEnemyHero(GameObject obj,int index)
    {
        //发送给我的敌人数据
        List<RoleData> choosedRole = DataCenter.Ins.enemyPlayer.choosedRole;
        if (index >= choosedRole.Count)
        {
            return;
        }
        foreach (ShopHeroData item in HeroShopMG.Ins.shopHerosList)
        {
            // The enemy role is matched by its _ConfigId, while our own slots match heroID.
            if (item.heroShopConfig.ActorHeroID == choosedRole[index]._ConfigId)
            {
                obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(item, false, false, false, true);
                obj.GetComponent<HeroAvatarSlot>().setQuality(choosedRole[index].GetQuality());
                break;
            }
        }
    }

    /// <summary>
    /// Our total reads each chosen role's capacity from the player's role table keyed by _ConfigId.
    /// The enemy total uses the values sent with each enemy role.
    /// </summary>
    void setFightCapability()//总战力
    {
        int SumFightingCapacity = 0;
        int EnemySumFightingCapacity = 0;
        int count = DataCenter.Ins.choosedRole.Count;
        for (int index = 0; index < count; index++)
        {
            RoleData _roleData = DataCenter.Ins.choosedRole[index];
            SumFightingCapacity += DataCenter.Ins.m_PlayerData.m_RoleDatas[_roleData._ConfigId].fightingCapacity;
            // The label is written inside the loop, so an empty team leaves FCLabel with its old
            // text while the stored capacity becomes 0.
            FCLabel.text = SumFightingCapacity.ToString();
        }
		// The same total is saved to both the expedition and friend data, whichever mode is
		// active.
		DataCenter.Ins.m_YuanzhengData.myFightCapacity = SumFightingCapacity;
        DataCenter.Ins.m_FriendData.myFightCapacity = SumFightingCapacity;
        count = DataCenter.Ins.enemyPlayer.choosedRole.Count;
        for (int index = 0; index < count; index++)
        {
            EnemySumFightingCapacity += DataCenter.Ins.enemyPlayer.choosedRole[index].fightingCapacity;
            EnemyCapacityLabel.text = EnemySumFightingCapacity.ToString();
        }
        DataCenter.Ins.enemyPlayer.fightingCapacity = EnemySumFightingCapacity;
        EnemyName.text = DataCenter.Ins.enemyPlayer.PlayerName;
    }

    /// <summary>
    /// Codes: 0 all, 1 tank, 2 damage, 3 assist. Any other value keeps the current list but still
    /// redraws.
    /// </summary>
    void UpdatecurrentSelectHeroType()
    {
        switch (currentSelectHeroType)
        {
            case 0:
                HasShopHerosList = AllHerosList;
                break;
            case 1:
                HasShopHerosList = TankHerosList;
                break;
            case 2:
                HasShopHerosList = DamageHerosList;
                break;
            case 3:
                HasShopHerosList = AssistHerosList;
                break;
            default:
                break;
        }
        resetPosition();
		UpdateAllItems();
	}

	void resetPosition()
	{
		// Rows up to the filtered count are shown and filled; the remaining pre-built rows are
		// hidden. For example, 8 tank heroes out of 20 owned show 2 of the 4 rows.
		m_hasHeroDraggablePanel.ResetPosition();
        int heroItemNums = HasShopHerosList.Count / 6 + 1;
        for (int i = 0; i < heroItemNums; i++)
        {
            GameObject child = m_hasHeroDraggablePanel.GetChildObject(i);
			child.SetActive(true);
			setHasHeroItemData(child, i);
		}
        for (int i = heroItemNums; i < HeroAvatarItemNums; i++)
        {
            GameObject child = m_hasHeroDraggablePanel.GetChildObject(i);
			child.SetActive(false);
		}
	}
	
	void UpdateAllItems()
	{
		UIDraggablePanelEx scrView = m_hasHeroDraggablePanel.GetComponent<UIDraggablePanelEx>();
		GameObject gridLayer = m_hasHeroDraggablePanel.transform.Find("GridLayer").gameObject;
		GameObject ItemTemping = null;
		// Clears the grid layer through the utility with a null template before the panel
		// recomputes its item count.
		UnityUtility.ResetScrollListView(gridLayer, ItemTemping);

        if (scrView != null)
        {
            // The count is rounded up with a minimum of 1, so zero heroes still report one row and
            // 13 heroes report 3.
            float itemMaxCount = Mathf.Ceil(HasShopHerosList.Count / 6f);
            if (itemMaxCount <= 0)
            {
                itemMaxCount = 1;
            }
            scrView.ItemMaxCount = (int)itemMaxCount;
            scrView.UpdateAllItems();
        }
	}
	
	void ScrollHasHeroItemDataChangeTest(GameObject go, int iObjectIndex, int iDataIndex)
	{
		return;
	}
	
	/// <summary>
	/// Fills one row like setHasHeroItemData but never applies the HP state.
	/// </summary>
	void ScrollHasHeroItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
	{
		int iStart = iDataIndex * 6;
		bool bIgonreDrag = false;
		// With fewer than 12 heroes the list fits without scrolling, so each slot's drag handler
		// is turned off.
		if (HasShopHerosList.Count < 12)
		{
			bIgonreDrag = true;
		}
		for (int index = iStart; index < iStart + 6; index++)
		{
			GameObject child = go.transform.FindChild("HeroAvatarSlot" + (index - iStart + 1).ToString()).gameObject;
			if (index < HasShopHerosList.Count)
			{
				bool isOutFightHero = this.isOutFightHero(HasShopHerosList[index].heroShopConfig.ActorHeroID);
				child.GetComponent<HeroAvatarSlot>().SetHeroItemData(HasShopHerosList[index], true, isOutFightHero, isHeroDead(HasShopHerosList[index].heroShopConfig.ActorHeroID), false);
                child.GetComponent<HeroAvatarSlot>().setQuality(DataCenter.Ins.m_PlayerData.m_RoleDatas[HasShopHerosList[index].heroShopConfig.ActorHeroID].GetQuality());
                child.SetActive(true);
				if (bIgonreDrag)
				{
					child.GetComponent<UIDragPanelContents>().enabled = false;
				}
				else
				{
					child.GetComponent<UIDragPanelContents>().enabled = true;
				}
			}
			else
			{
				child.SetActive(false);
			}
		}
    }

	/// <summary>
	/// Row iObjectIndex shows list items iObjectIndex*6 to +5 in slots HeroAvatarSlot1 to
	/// HeroAvatarSlot6; row 1 covers items 6 to 11. Slots past the list end are hidden.
	/// </summary>
	void setHasHeroItemData(GameObject go, int iObjectIndex)
	{
		int iStart = iObjectIndex * 6;
		bool bIgonreDrag = false;
        if (HasShopHerosList.Count < 12)
        {
            bIgonreDrag = true;
        }
        for (int index = iStart; index < iStart + 6; index++)
        {
            GameObject child = go.transform.FindChild("HeroAvatarSlot" + (index - iStart + 1).ToString()).gameObject;
            if (index < HasShopHerosList.Count)
            {
				bool isOutFightHero = this.isOutFightHero(HasShopHerosList[index].heroShopConfig.ActorHeroID);
				// The flags tell the slot whether this hero is already on the team and whether it
				// is dead; outside expeditions isHeroDead always returns false.
				child.GetComponent<HeroAvatarSlot>().SetHeroItemData(HasShopHerosList[index], true, isOutFightHero, isHeroDead(HasShopHerosList[index].heroShopConfig.ActorHeroID), false);
                child.GetComponent<HeroAvatarSlot>().setQuality(DataCenter.Ins.m_PlayerData.m_RoleDatas[HasShopHerosList[index].heroShopConfig.ActorHeroID].GetQuality());
                if (needConsiderHP)
                {
                    child.GetComponent<HeroAvatarSlot>().setHeroState(HeroState.My);
                }
                child.SetActive(true);
				if (bIgonreDrag)
				{
					child.GetComponent<UIDragPanelContents>().enabled = false;
				}
				else
				{
					child.GetComponent<UIDragPanelContents>().enabled = true;
				}
			}
			else
			{
				child.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Linear scan of the chosen team by heroID; it runs once per visible slot, at most four
	/// comparisons each.
	/// </summary>
	bool isOutFightHero(int thisHeroId)//该角色是否出战
	{
		for (int index = 0; index < DataCenter.Ins.choosedRole.Count; index++)
		{
			if (DataCenter.Ins.choosedRole[index].heroID == thisHeroId)
			{
				return true;
			}
		}
		return false;
	}

    // 需要从已选中出战的英雄队列中删除挂掉的英雄.
    void delDeadYuanzhengOutFightHero()
    {
        if (!needConsiderHP)
        {
            return;
        }
        List<RoleData> liveOutFightHeros = new List<RoleData>();
        for (int _index = 0; _index < DataCenter.Ins.choosedRole.Count; ++_index )
        {
            if (!isHeroDead(DataCenter.Ins.choosedRole[_index].heroID))
            {
                liveOutFightHeros.Add(DataCenter.Ins.choosedRole[_index]);
            }
        }
        DataCenter.Ins.choosedRole = liveOutFightHeros;
    }

    /// <summary>
    /// HP at 0 or below counts as dead, but only when needConsiderHP is set; in every other mode
    /// all heroes count as alive.
    /// </summary>
    bool isHeroDead(int heroId)
    {
        if (!needConsiderHP)
        {
            return false;
        }
        if (Singleton<YuanzhengMG>.Ins.getHeroHpById(heroId) > 0)
        {
            return false;
        }
        return true;
    }

	/// <summary>
	/// These toggle handlers act only on activation; the false call from the toggle being switched
	/// off returns early, so each switch redraws the list once.
	/// </summary>
	void onDamageHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 2;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}
	void onTankHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 1;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}
	void onAllHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 0;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}

	void onAssistHeroActive(bool bIsActive)
	{
		if (bIsActive)
		{
			currentSelectHeroType = 3;
		}
		else
		{
			return;
		}
		UpdatecurrentSelectHeroType();
	}

    // 检查战队中是否有英雄传递给服务器.
    void OnStartBtnClick(GameObject obj)
    {
        // An empty team shows an alert and sends nothing.
        if (DataCenter.Ins.choosedRole.Count <= 0)
        {
            AlertMsgData.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                                new CombatEventData(210100003), null, null);
            return;
        }
        
        // 在中以好友挑战状态下而且CD冷却不为0时，弹出提示框，让用户选择是否要支付钻石马上战斗.
        if (DataCenter.Ins.m_FriendData.IsInFriend && FriendCD.Ins.FriendChallangeCD > 0)
        {
            // 这里是出战的对话框啦.
            int cleanCD = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendClearCD").Value;
            AlertMsgData.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
                                                new CombatEventData(210000147, cleanCD.ToString(), false, false), cancelCDAndFight, null);
            return;
        }
        CommitHeroAttribute();
    }

    void OnCloseBtnClick(GameObject obj)
    {
        // Destroying the panel runs OnDestroy, which removes the listeners and posts the
        // UI-disabled event.
        Destroy(gameObject);
    }

	void OnRefreshShopHeroUi()
	{
		UpdateAllItems();
	}

	/// <summary>
	/// Reports every owned role, not just the chosen ones, as list type 0. Each entry takes five
	/// values from attribute slot 8's change array at indexes 5, 3, 4, 9 and 6.
	/// </summary>
	void CommitHeroAttribute()
	{
		HeroFtCapList _list = new HeroFtCapList ();
		_list.list.Clear ();
		_list.type = 0;
		foreach (RoleData Role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values) 
		{
			HeroFtCapData ftCapData = new HeroFtCapData ();
			int[] changeValues = Role.m_AttributeDatas [8]._PropertiesChangeByValue;
			ftCapData.hp = changeValues [5];
			ftCapData.attack = changeValues [3];
			ftCapData.defense = changeValues [4];
			ftCapData.dodge = changeValues [9];
			ftCapData.recovery = changeValues [6];
			ftCapData.heroid = Role.heroID;
			_list.list.Add (ftCapData);
		}
		// The send is fire-and-forget here; the flow continues only when an
		// On_Check_Hero_Attribute notification with type 0 reaches OnCheckHeroAttribute.
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.HeroFtCapList> (Net.NetProtocol.CP_FTCAP_HEROS, _list);
	}

    // 花费钻石清除公共CD,选中英雄出战.
    void cancelCDAndFight()
    {
        CommitHeroAttribute();
        int cleanCD = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendClearCD").Value;
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -cleanCD);
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                    new CombatEventData(210100012), null, null);
    }

    /// <summary>
    /// A remaining time of 0 or less, after subtracting this frame's delta, blanks the label;
    /// otherwise it shows the time without an hour field. For example, 65.3 minus 0.02 is shown as
    /// about one minute five seconds.
    /// </summary>
    void refreshBattleCD(float challangeCD = 0)
    {
        challangeCD -= Time.deltaTime;
        if (challangeCD <= 0)
        {
            challangeCD = 0;
            CDLabel.text = string.Empty;
        }
        else
        {
            CDLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(challangeCD);
        }
    }
    #endregion
}
