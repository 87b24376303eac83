/*
 * Shows the shop's heroes in a two-column scrolling panel, filtered by role type, and marks each
 * hero as already owned or as hireable from its fragments. Awake localizes the filter labels,
 * subscribes to the fragment-hire protocol reply and the shop-refresh notification, and then Init
 * builds the four filtered lists and publishes the sorted owned heroes to DataCenter. Start builds
 * five reusable rows and fills them. A filter toggle sets currentSelectHeroType, and
 * UpdatecurrentSelectHeroType then points HeroShopList at the matching list and redraws. A
 * successful hire updates player data and broadcasts Update_HeroShop_Data, which reruns Init
 * through OnRefreshShopHeroUi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ProtoBuf;
using Cmd;
using Net;

public class HeroBagLogic : DataUpdatePanel
{
	public GameObject RootActorView;
	public GameObject BackBtn;
	public GameObject SelectAllCheckBox;
	public GameObject SelectTankCheckBox;
	public GameObject SelectDamageCheckBox;
	public GameObject SelectAssistCheckBox;
	public GameObject HerosPanel;

    public UILabel SelectAllBtnLabel;
    public UILabel SelectAssistBtnLabel;
    public UILabel SelectDamageBtnLabel;
    public UILabel SelectTankBtnLabel;

    /// <summary>
    /// Owned heroes from the full list, sorted by dataCompare; saveToDataCenter stores this
    /// reference in DataCenter.m_HasShopHerosList.
    /// </summary>
    private List<ShopHeroData> HasShopHerosListToDataCenter=null; 
    /// <summary>
    /// The list the scroll rows read from; it always refers to one of the four filtered lists
    /// below, never a copy.
    /// </summary>
    private List<ShopHeroData> HeroShopList=null;
    /// <summary>
    /// Filtered views built by initHeroList with type codes 2, 1, 3 and 0 respectively; they are
    /// replaced whole on every Init.
    /// </summary>
    private List<ShopHeroData> DamageHerosList = new List<ShopHeroData>();
    private List<ShopHeroData> TankHerosList = new List<ShopHeroData>();
    private List<ShopHeroData> AssistHerosList = new List<ShopHeroData>();
    private List<ShopHeroData> AllHerosList = new List<ShopHeroData>();
    /// <summary>
    /// Handed to every visible HeroItemSlot as its mCallback each time a row is filled.
    /// </summary>
    public HeroItemSlot.m_callback mheroSlotCallback;
    

	private int currentSelectIndex;

    private int currentSelectHeroType;                          // 0 all 1 tank 2 damage 3 assist

    /// <summary>
    /// Cached in Start so resetPosition can reach the scroll panel without another GetComponent
    /// call.
    /// </summary>
    private UIDraggablePanelEx m_hasHeroDraggablePanel;

    private GameObject effectPrefab;

	/// <summary>
	/// Listeners are added before Init so the panel's lists and the DataCenter copy exist before
	/// Start builds rows from HeroShopList.
	/// </summary>
	void Awake()
	{
        LabelTextInit();
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_HIREHERO_FRAG, OnFragmentHireResponse);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
        Init();
	}

    private void LabelTextInit()
    {
        SelectAllBtnLabel.text = Localization.instance.Get("prefabs_47_01");
        SelectAssistBtnLabel.text = Localization.instance.Get("prefabs_47_02");
        SelectDamageBtnLabel.text = Localization.instance.Get("prefabs_47_03");
        SelectTankBtnLabel.text = Localization.instance.Get("prefabs_47_04");
    }

    /// <summary>
    /// The four lists must be built before HasShopHerosListToDataCenter, because the owned list is
    /// filtered out of AllHerosList.
    /// </summary>
    private void Init()
    {
        AllHerosList = initHeroList(0);
        TankHerosList = initHeroList(1);
        DamageHerosList = initHeroList(2);
        AssistHerosList = initHeroList(3);
        HasShopHerosListToDataCenter = distinguishHeros(AllHerosList, true);
        HeroShopList = AllHerosList;
        saveToDataCenter();
    }

    /// <summary>
    /// Type 0 takes every shop hero, and 1 to 3 keep only heroes whose config HeroType equals the
    /// code; each kept hero gets fresh HasHireed and CanHireed flags, and the result is sorted with
    /// dataCompare.
    /// </summary>
    private List<ShopHeroData> initHeroList(int heroType)
    {
        List<ShopHeroData> heroList = new List<ShopHeroData>();
        if (heroType == 0)      // 全部列表
        {
            heroList = Singleton<HeroShopMG>.Ins.shopHerosList;
            foreach (ShopHeroData heroData in heroList)
            {
                // Flags are cleared first because the same ShopHeroData objects are reused across
                // all lists and refreshes, so stale values from an earlier build would otherwise
                // survive.
                heroData.HasHireed = false;
                heroData.CanHireed = false;
                foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
                {
                    if (roleData.heroID == heroData.heroShopConfig.ActorHeroID)
                    {
                        heroData.HasHireed = true;
                        break;
                    }
                }
                int HeroFragment = getHeroFragmentID(heroData.heroShopConfig.ActorHeroID);
                // Hireable means not owned, the fragment item exists in the bag, and its count
                // reaches ExchangeItemNum; the exchange row is keyed by the fragment ID plus a
                // fixed offset, the same key used throughout this class.
                if (!heroData.HasHireed && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(HeroFragment) && (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[HeroFragment].itemnum >= Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(HeroFragment + 319592500).ExchangeItemNum))
                {
                    heroData.CanHireed = true;
                }
            }
        }
        else
        {
            // Same flag computation as the type-0 branch, applied only to heroes of the requested
            // type.
            foreach (ShopHeroData heroData in Singleton<HeroShopMG>.Ins.shopHerosList)
            {
                if (heroData.heroShopConfig.HeroType == heroType)
                {
                    heroList.Add(heroData);
                    heroData.HasHireed = false;
                    heroData.CanHireed = false;
                    foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
                    {
                        if (roleData.heroID == heroData.heroShopConfig.ActorHeroID)
                        {
                            heroData.HasHireed = true;
                            break;
                        }
                    }
                    int HeroFragment = getHeroFragmentID(heroData.heroShopConfig.ActorHeroID);
                    if (!heroData.HasHireed && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(HeroFragment) && (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[HeroFragment].itemnum >= Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(HeroFragment + 319592500).ExchangeItemNum))
                    {
                        heroData.CanHireed = true;
                    }
                }
            }
        }

        heroList.Sort(dataCompare);
        return heroList;
    }

    // 获取英雄碎片id
    public static int getHeroFragmentID(int heroID)
    {
        // Two lookups: the hero's common config gives RelateActor, and that actor's config gives
        // the fragment item ID.
        int spiritID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(heroID).RelateActor;
        return Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(spiritID).ExchangeItemID;
    }

    // 英雄列表排序规则
    private int dataCompare(ShopHeroData a, ShopHeroData b)
    {
        int state = 0;
        if (a.CanHireed && !b.CanHireed)
            state = -1;
        else if (!a.CanHireed && b.CanHireed)
            state = 1;
        else if (a.HasHireed && b.HasHireed)
        {
            // Owned heroes are looked up in the role dictionary by the hero's ActorHeroID.
            RoleData roleA = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[a.heroShopConfig.ActorHeroID];
            RoleData roleB = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[b.heroShopConfig.ActorHeroID];
            if (roleA == null && roleB == null)
            {
                state = a.heroShopConfig.ActorHeroID.CompareTo(b.heroShopConfig.ActorHeroID);
            }
            else if (roleA == null)
            {
                state = -1;
            }
            else if (roleB == null)
            {
                state = 1;
            }
            else
            {
                // Negating the comparison puts higher levels first, so a level 20 hero comes
                // before a level 5 hero.
                state = -1 * roleA._Level.CompareTo(roleB._Level);
                if (state == 0)
                {
                    state = a.heroShopConfig.ActorHeroID.CompareTo(b.heroShopConfig.ActorHeroID);
                }
            }
        }
        else if (a.HasHireed == true)
            state = -1;
        else if (b.HasHireed == true)
            state = 1;
        else
        {
            // The progress ratio is computed again in each branch rather than stored.
            if (getHeroFragmentPros(b.heroShopConfig.ActorHeroID) == getHeroFragmentPros(a.heroShopConfig.ActorHeroID))
            {
                state = a.heroShopConfig.ActorHeroID.CompareTo(b.heroShopConfig.ActorHeroID);
            }
            else
            {
                state = getHeroFragmentPros(b.heroShopConfig.ActorHeroID).CompareTo(getHeroFragmentPros(a.heroShopConfig.ActorHeroID));
            }
        }
        return state;
    }

    // 获取英雄碎片的进度比
    private float getHeroFragmentPros(int heroID)
    {
        // Progress is owned fragments divided by the required number, with 0 owned when the item
        // is absent; for example, 12 owned of 40 needed gives 0.3.
        int HeroFragment = getHeroFragmentID(heroID);
        int needNum = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(HeroFragment + 319592500).ExchangeItemNum;
        int hasNum = 0;
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(HeroFragment))
        {
            hasNum = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[HeroFragment].itemnum;
        }
        float proper = hasNum * 1f / needNum * 1f;
        return proper;
    }

	protected void OnDestroy()
	{
        // Removes the two handlers registered in Awake and tells the UI system the HeroBackPack
        // panel is gone, matching the enable event posted in Start.
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Update_HeroShop_Data, OnRefreshShopHeroUi);
		EventMG.ProtocolEvent.DelFunc( NetProtocol.CP_HIREHERO_FRAG, OnFragmentHireResponse );
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.HeroBackPack);

	}

	void Start()
	{
        // The loaded HeroItem prefab is a row object holding two hero slots, which
        // ScrollHasHeroItemDataChange fills.
        GameObject heroPanelPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/HeroShop/HeroItem");
        m_hasHeroDraggablePanel = HerosPanel.GetComponent<UIDraggablePanelEx>();
		InitHeroPanel(HerosPanel, heroPanelPrefab, true);

		UIEventListener.Get( BackBtn ).onClick = OnBackBtnClick;
		
		// 初始化下方的人物面板
		InitDownContentUi();

        AddDataUpdateFunc(UpdateAllItems, gameObject);
        // Posted with EventHandleType.Immediately so the UI system knows the panel is open once
        // its rows exist.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.HeroBackPack, EventHandleType.Immediately);
	}

    /// <summary>
    /// With hasHero true, returns the owned heroes sorted by dataCompare; with false, returns the
    /// unowned ones in input order, unsorted.
    /// </summary>
    private List<ShopHeroData> distinguishHeros(List<ShopHeroData> heroList, bool hasHero)
    {
        List<ShopHeroData> newList = new List<ShopHeroData>();
        foreach (ShopHeroData heroData in heroList)
        {
            if (heroData.HasHireed)
            {
                if (hasHero)
                {
                    newList.Add(heroData);
                }
            }
            else
            {
                if (!hasHero)
                {
                    newList.Add(heroData);
                }
            }
        }
        if (hasHero == true)
            newList.Sort(dataCompare);
        return newList;
    }


    private void saveToDataCenter()
    {
        Singleton<DataCenter>.Ins.m_HasShopHerosList=HasShopHerosListToDataCenter;

    }

    // 初始化英雄面板 - 已经获得的
    private void InitHeroPanel(GameObject panelObj, GameObject prefab, bool hasHero)
	{
        // Five row objects are created once and recycled by the draggable panel as the list
        // scrolls, so row count does not grow with hero count.
        UIDraggablePanelEx draggablePanel = panelObj.GetComponent<UIDraggablePanelEx>();
        
		GameObject grid = panelObj.transform.Find("GridLayer").gameObject;
		for ( int i = 0; i < 5; ++i )
		{
			GameObject ob = NGUITools.AddChild( grid, prefab, true );
			ob.name += i.ToString();
			
			draggablePanel.AddChildGameObject( ob );
            draggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
		}
    }

    // 初始化下方的人物ui
    private void InitDownContentUi()
    {
        UpdateAllItems();
    }


    // 更新下方面板数据
    private void UpdateAllItems()
    {
        UpdateItems(HerosPanel, true);
    }
  
    // 更新面板
    private void UpdateItems(GameObject panelObj, bool hasHero)
    {
       
    /*********************先销毁之前的，再重新创建***************************/
        UIDraggablePanelEx draggablePanel = panelObj.GetComponent<UIDraggablePanelEx>();
        // Clears the rows' current contents before the item count is reset and the rows are filled
        // again.
        GameObject grid = panelObj.transform.Find("GridLayer").gameObject;
        GameObject emptyPop = null;
        UnityUtility.ResetScrollListView(grid, emptyPop);
      
       /********************************************************************/
        if (draggablePanel != null)
        {
            if (hasHero)
            {
                // Each row shows two heroes, so rows are the hero count halved and rounded up,
                // with a minimum of one: 7 heroes give 4 rows, and 0 heroes give 1 empty row.
                float count =  Mathf.Ceil(HeroShopList.Count / 2.0f);      
                if(count<=0) count=1;
                draggablePanel.ItemMaxCount = (int)count;
            }
            
            draggablePanel.UpdateAllItems(resetPosition:true);
        }
    }

    /// <summary>
    /// Unknown type codes leave HeroShopList unchanged, but the panel is still reset and redrawn.
    /// </summary>
    private void UpdatecurrentSelectHeroType()
    {
        switch(currentSelectHeroType)
        {
            case 0:
                HeroShopList = AllHerosList;
                break;
            case 1:
                HeroShopList = TankHerosList;
                break;
            case 2:
                HeroShopList = DamageHerosList;
                break;
            case 3:
                HeroShopList = AssistHerosList;
                break;
            default:
                break;
        }
        resetPosition();
        UpdateAllItems();
    }

    private void resetPosition()
    {
        m_hasHeroDraggablePanel.ResetPosition();
        // Re-registers the row fill callback after the scroll position is reset.
        m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
    }

    // 滑动后英雄头像事件
    private void ScrollHasHeroItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
            
            // Data index d covers heroes 2d and 2d+1, which go into child slots HeroItemSlot1 and
            // HeroItemSlot2. With 7 heroes, row 3 shows hero 6 and hides the second slot.
            int realIndex = iDataIndex *2;
            for (int i = realIndex; i < realIndex + 2; ++i)
            {
                GameObject itemObject = go.transform.FindChild("HeroItemSlot" + (1 + i - realIndex).ToString()).gameObject;
                
                if (i < HeroShopList.Count)
                {
                    // The index passed to the slot is the hero's position among owned heroes, not
                    // its position in the filtered list.
                    int seletHeroIndex = getSeletHeroIndex(HeroShopList[i].heroShopConfig.ActorHeroID);
                    itemObject.GetComponent<HeroItemSlot>().SetHeroItemData( HeroShopList[i],seletHeroIndex);
                    itemObject.GetComponent<HeroItemSlot>().mCallback = mheroSlotCallback;
                    itemObject.SetActive(true);
                }
                else
                {                 
                    itemObject.SetActive(false);
                }
            }
            
    }


    // 获取当前英雄item的位置
    private int getSeletHeroIndex(int thisHeroID)
    {
        // Rebuilds the sorted owned list on every call, which happens once per filled slot. It
        // returns 0 both for the first owned hero and for a hero that is not owned.
        int index = 0;
        List<ShopHeroData> ownerInShopList = distinguishHeros(AllHerosList, true);
        for (int i = 0; i < ownerInShopList.Count; ++i )
        {
            if(ownerInShopList[i].heroShopConfig.ActorHeroID==thisHeroID)
            {
                index=i;
                break;
            }
        }
        return index;
    }

    // 英雄碎片兑换
    private void OnFragmentHireResponse(object _obj)
    {
        // The event payload carries a result code and the raw reply bytes; a null body ends
        // handling before the code is checked.
        ushort opcode = (ushort)EventData.First(_obj);
        byte[] msg_bytes = (byte[])EventData.Second(_obj);
        if (msg_bytes == null)
        {
            return;
        }
		// Code 0 means the hire succeeded; any other code shows a fixed alert and changes no data.
		if (opcode == 0)
		{	
			Hero_Response result = SerializerFunc.Deserialize<Hero_Response>(msg_bytes);
            // 更新roleData
            int HeroRewordId = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(getHeroFragmentID(result.herotid) + 319592500).HeroRewordId;
            HeroRewordConfig HeroRewordConf = Singleton<ConfigMG>.Ins.m_HeroRewordTable.GetConfigByKey(HeroRewordId);
            RoleData roleDate = RoleDataMG.GetRoleDataForPlayer(HeroRewordConf.ActorHeroID, result.herolv);

            roleDate._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(HeroRewordConf.ActorHeroID).ImageIcon;
            roleDate.heroID = result.herotid;
            roleDate.exptub = result.exptub;
            roleDate._Level = result.herolv;
            roleDate.SetEvoloveStar(result.advlv);
            roleDate.expQuality = result.qualexp;
            roleDate.SetQuality(result.quality, true);

            // The role is registered with the UI data before its talent skill levels are set from
            // the four ID/level pairs in the reply.
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.AddHireHero(roleDate);

            roleDate._skillDatas.SetTalentSkillLevel(result.tid_1, result.lev_1);
            roleDate._skillDatas.SetTalentSkillLevel(result.tid_2, result.lev_2);
            roleDate._skillDatas.SetTalentSkillLevel(result.tid_3, result.lev_3);
            roleDate._skillDatas.SetTalentSkillLevel(result.tid_4, result.lev_4);

            //刷新英雄背包里的数据
            HeroIdx_Request request = new HeroIdx_Request();
            request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
            request.herotid = HeroRewordConf.ActorHeroID;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_HERO_ITEMS, request);

            // Removes the exchanged fragments locally, using the same ExchangeItemNum that decided
            // the hero was hireable.
            int num = Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(getHeroFragmentID(result.herotid) + 319592500).ExchangeItemNum;
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(getHeroFragmentID(result.herotid), num);     
            // 招募成功
            GameObject heroSuccessPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.HireHeroSuccess, false, UIEffectType.SwitchIn);
            heroSuccessPanel.GetComponent<HireHeroSuccess>().CreateActorAni(HeroRewordConf);

            // Broadcasting this event triggers OnRefreshShopHeroUi on this panel, so the new hero
            // shows as owned.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Update_HeroShop_Data);
		}
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100005));
        }
	}

    
    /// <summary>
    /// Turning a toggle off leaves the type unchanged, but the list is still reset and redrawn; the
    /// other three handlers do the same for codes 1, 0 and 3.
    /// </summary>
    private void onDamageHeroActive(bool bIsActive)
    {
        if (bIsActive == true)
        {
            currentSelectHeroType=2;
        }
        UpdatecurrentSelectHeroType();
    }

    private void onTankHeroActive(bool bIsActive)
    {
        if(bIsActive==true)
        {
            currentSelectHeroType=1;
        }
        UpdatecurrentSelectHeroType();
    }

    private void onAllHeroActive(bool bIsActive)
    {
        if(bIsActive==true)
        {
            currentSelectHeroType = 0;
        }
        UpdatecurrentSelectHeroType();
    }

    private void onAssistHeroActive(bool bIsActive)
    {
        if(bIsActive==true)
        {
            currentSelectHeroType=3;
        }
        UpdatecurrentSelectHeroType();
    }
  
	void OnSelectItem(int selectIndex)
	{
	}

	void OnBackBtnClick( GameObject obj )
	{
		// Destroying the object runs OnDestroy, which removes the listeners and posts the disable
		// event.
		Destroy(gameObject);
	}

    private void OnRefreshShopHeroUi()
    {
        // Rebuilding the lists creates new list objects, so HeroShopList is pointed again at the
        // list for the currently selected filter.
        Init();
        UpdatecurrentSelectHeroType();
    }





}
