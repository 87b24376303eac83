/*
 * Drives a panel that lists the player's heroes with their level and experience progress, and lets
 * the player pick one of four experience-drug types with checkboxes. Awake registers the
 * consume-item protocol handler and the item-loaded listener, builds the hero list from role data
 * and sorts it by level, highest first. OnDestroy removes both handlers. Start fills the scroll
 * grid with five reusable row objects, each showing two heroes, and registers UpdateAllItems as
 * the data-update callback. UpdateAllItems refreshes levels, the grid, drug counts and checkbox
 * states. The chosen drug is kept in the static ms_iCurrentSelectExpDrugType as an item id, 0
 * meaning none, and is dropped whenever the stock of that item falls below one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cmd;
using static EventMG;

public class HeroExpLogic : DataUpdatePanel
{    
   
    public GameObject RootActorView;
    public GameObject BackBtn;

    //左下角药剂
    public UICheckbox m_chkSelectSuperExpDrug; //超高级经验药水
    public UICheckbox m_chkSelectBigExpDrug; //高级经验药水
    public UICheckbox m_chkSelectMiddleExpDrug; //中级经验药水
    public UICheckbox m_chkSelectSmallExpDrug; //初级级经验药水

   
    /// <summary>
    /// UpdateAllItems calls OnFreshItemNum on every entry; this class never adds to the list
    /// itself.
    /// </summary>
    public List<ExpDrugItemSlot> m_lstExpDrugItemSlot = new List<ExpDrugItemSlot>();
    
    public GameObject HerosPanel;  //拥有英雄列表
    public HeroItemSlot.m_callback mheroSlotCallback;

    public  UILabel m_lblHeroMedicine;
    public UILabel m_lblSpeedUseMedicineTips;
    public UILabel m_lblSelectHeroUseMedicineTips;


    /// <summary>
    /// One entry per owned role, built once in Awake and sorted there. UpdateHeroList refreshes
    /// level and experience in place but never adds, removes or re-sorts entries.
    /// </summary>
    private List<HeroExpData> m_lstCurHeroList;
    /// <summary>
    /// Cached in Start; only resetPosition uses it.
    /// </summary>
    private UIDraggablePanelEx m_hasHeroDraggablePanel;

    /// <summary>
    /// True only until the first UpdateItems call, so the scroll view is asked to reset its items
    /// once and gets false afterwards.
    /// </summary>
    private bool m_bNeedResetActive = true;


    /// <summary>
    /// Item id of the selected drug, used as the key into the player's item dictionary by
    /// GetItemNum. It is public static and so outlives a panel instance, which is why Awake sets it
    /// back to 0.
    /// </summary>
    public static Int32 ms_iCurrentSelectExpDrugType = 0;
    void Awake()
    {
        ms_iCurrentSelectExpDrugType = 0;

        LabelTextInit();

        //增加相关响应回调
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_CONSUME_ITEM, OnConsumeItemResponse);
        
        Singleton<NotificationMG>.Ins.AddListener<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, OnAddItemWithSrv);

        // Init must run before the sort, because m_lstCurHeroList stays null until initHeroList
        // returns.
        Init();
        //排序英雄列表
        m_lstCurHeroList.Sort(dataCompare);
    }

    /// <summary>
    /// Fills only the title and the select-hero tip; m_lblSpeedUseMedicineTips is left as it is.
    /// </summary>
    private void LabelTextInit()
    {
        m_lblHeroMedicine.text = Localization.instance.Get("prefabs_expdrug_01");
        m_lblSelectHeroUseMedicineTips.text = Localization.instance.Get("prefabs_expdrug_02");
    }
    private void Init()
    {
        m_lstCurHeroList = initHeroList();
    }

    /// <summary>
    /// Scans the hero shop table linearly and returns the HeroType of the first entry whose
    /// ActorHeroID matches, or 0 when the hero has no shop entry.
    /// </summary>
    int GetHeroType(int iHeroID)
    {
        foreach(HeroShopConfig val in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
        {
            if(val.ActorHeroID == iHeroID)
            {
                return val.HeroType;
            }
        }

        return 0;
    }
    /// <summary>
    /// Builds one HeroExpData per role in the player's role dictionary, in that dictionary's
    /// enumeration order. Each entry gets its shop type, quality, evolve stars and the current
    /// experience fraction with its two counts.
    /// </summary>
    private List<HeroExpData> initHeroList()
    {
        List<HeroExpData> lstHero = new List<HeroExpData>();
        foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
                HeroExpData newHeroData = new HeroExpData();
                newHeroData.iHeroID = roleData.heroID;
                newHeroData.iHeroType = GetHeroType(roleData.heroID); 
                newHeroData.iLevel = roleData._Level;
                newHeroData.iQuality = roleData.GetQuality();
                newHeroData.iStarNum = roleData.GetEvoloveStar();
                newHeroData.fExpBarValue = GetHeroExpPros(newHeroData.iHeroID, out newHeroData.iCurExpNum, out newHeroData.iNeedExpNum);

                lstHero.Add(newHeroData);
         }
        return lstHero;
    }

    /// <summary>
    /// 英雄列表信息设置
    /// </summary>
    private void UpdateHeroList()
    {
        // The list is null until Awake's Init has run.
        if (null == m_lstCurHeroList)
        {
            return;
        }

        HeroExpData curHeroData = null;
        RoleData curRoleData = null;

        for (int i = 0; i < m_lstCurHeroList.Count; i++)
        {
            curHeroData = m_lstCurHeroList[i];
            // Uses the indexer, so every listed hero must still be in m_RoleDatas. Only level and
            // experience are refreshed; type, quality and stars keep their Awake values.
            curRoleData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[curHeroData.iHeroID];
            if (curRoleData != null)
            {
                curHeroData.iLevel = curRoleData._Level;
                curHeroData.fExpBarValue = GetHeroExpPros(curHeroData.iHeroID, out curHeroData.iCurExpNum, out curHeroData.iNeedExpNum);
            }           
        }
    }

    /// <summary>
    /// 比较方法
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    private int dataCompare(HeroExpData a,HeroExpData b)
    {
        int returnResult = 0;
        if(null!=a && null==b)
        {
            returnResult = -1;
        }
        else if(null==a && null!=b)
        {
            returnResult = 1;
        }
        else 
        {
            returnResult = -1 * a.iLevel.CompareTo(b.iLevel);
        }
        return returnResult;
    }

    /// <summary>
    /// 获取英雄升级进度
    /// </summary>
    /// <param name="heroID"></param>
    public static float GetHeroExpPros(int heroID, out Int32 iCurExp, out Int32 iNeedExp)
    {
        RoleData roleData = null;     
        iCurExp = 0;
        iNeedExp = 100;

        if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroID, out roleData))
        {
            return 0.0f;
        }

        int iHeroLevel = roleData._Level;
        int iExpId = 110000000+iHeroLevel;
        ActorExpConfig expTableData = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(iExpId);
        
        iCurExp = roleData.exptub;

        // If the row is missing, the requirement falls back to the current exp, so any non-zero
        // exp shows a full bar.
        iNeedExp = iCurExp;
        if (null != expTableData)
        {
            iNeedExp = expTableData.LevelExp;
        }        
        
        float fExpPros = (roleData.exptub * 1.0f) / (iNeedExp * 1.0f);
        return fExpPros;
    }

    /// <summary>
    /// 获取增加经验后的信息
    /// </summary>
    /// <param name="heroID">英雄ID</param>
    /// <param name="iAddExpValue">增加的经验值</param>
    /// <param name="iCurExp">获取当前经验值(英雄升到新的等级后的经验值)</param>
    /// <param name="iNeedExp">获取升级需要的经验值(已经升到新的等级后英雄升级需要的经验值)</param>
    /// <param name="iCurLevel">当前英雄等级</param>
    /// <returns></returns>
    public static float GetHeroExpInfo(int heroID, Int32 iAddExpValue, out Int32 iCurExp, out Int32 iNeedExp, out int iCurLevel)
    {
        RoleData roleData = null;        
        iCurExp = 0;
        iNeedExp = 100;
        iCurLevel = 1;      
        if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroID, out roleData))
        {
            return 0.0f;
        }

        // Without the HeroLevel setting there is no cap, so it returns 0 with the default outs.
        Setting1Config table = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
        if (null == table)
        {
            return 0.0f;
        }      

        // The cap is the corps level plus the setting value. Once the cap is reached, surplus exp
        // stays in iCurExp, so the returned fraction can exceed 1.
        int iMaxHeroLevel = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + table.Value;

        iCurLevel = roleData._Level;
        iCurExp = roleData.exptub + iAddExpValue;
        iNeedExp = GetHeroUpLevelNeedExp(heroID, iCurLevel);     
        while (iCurExp >= iNeedExp && iCurLevel < iMaxHeroLevel)
        {
            //足够提升一级
            iCurLevel++;
            iCurExp = iCurExp - iNeedExp;
            iNeedExp = GetHeroUpLevelNeedExp(heroID, iCurLevel);
        }

        float fExpPros = (iCurExp * 1.0f) / (iNeedExp * 1.0f);
        return fExpPros;
    }


    /// <summary>
    /// 获取升级一级需要的经验值
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="iLevel"></param>
    /// <returns></returns>
    public static int GetHeroUpLevelNeedExp(int heroID, int iLevel)
    {
        int iExpId = 110000000 + iLevel;
        ActorExpConfig expTableData = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(iExpId);        
        if (null != expTableData)
        {
            return expTableData.LevelExp;
        }
        return 1;
    }

    /// <summary>
    /// Undoes both registrations made in Awake, then posts the disable event for the HeroExpDrug
    /// panel, matching the enable event posted in Start.
    /// </summary>
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, OnAddItemWithSrv);

        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_CONSUME_ITEM, OnConsumeItemResponse);

        SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.HeroExpDrug, null, EventHandleType.InUpdate);
    }

    // Use this for initialization
    void Start()
    {
        GameObject heroItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/HeroShop/HeroExpItem");
        m_hasHeroDraggablePanel = HerosPanel.GetComponent<UIDraggablePanelEx>();
        // The grid rows must exist before InitDownContentUi triggers the first UpdateItems.
        InitHeroPanel(HerosPanel, heroItemPrefab, true);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;      
        InitDownContentUi();

        // UpdateAllItems has already run once through InitDownContentUi; this registers it with
        // the DataUpdatePanel base class for this game object.
        AddDataUpdateFunc(UpdateAllItems, this.gameObject);
        SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.HeroExpDrug, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    /// <summary>
    /// 初始化单个英雄列表
    /// </summary>
    /// <param name="panelObj"></param>
    /// <param name="prefab"></param>
    private void InitHeroPanel(GameObject panelObj, GameObject prefab, bool hasHero)
    {
        UIDraggablePanelEx scrollView = panelObj.GetComponent<UIDraggablePanelEx>();

        GameObject gridLayer = panelObj.transform.Find("GridLayer").gameObject;
        for (int i = 0; i < 5; i++)
        {
            var item = NGUITools.AddChild(gridLayer, prefab, true);
            item.name = item.name + i.ToString();
            scrollView.AddChildGameObject(item);
            scrollView.SetItemDataUpdate(ScrollHasHeroItemDataChange);
        }
    }

    /// <summary>
    /// Acts only when the reported item is the selected drug and its stock is now below one. It
    /// then clears that drug's checkbox and the selection; updates to other items are ignored.
    /// </summary>
    void OnAddItemWithSrv(ItemData_Response item)
    {
        if (item.itemidx == ms_iCurrentSelectExpDrugType && GetItemNum() < 1)
        {
            switch ((HEROExpDrugType)ms_iCurrentSelectExpDrugType)
            {
                case HEROExpDrugType.EN_HEDT_SUPER:
                    m_chkSelectSuperExpDrug.isChecked = false;
                    break;
                case HEROExpDrugType.EN_HEDT_BIG:
                    m_chkSelectBigExpDrug.isChecked = false;
                    break;
                case HEROExpDrugType.EN_HEDT_MIDDLE:
                    m_chkSelectMiddleExpDrug.isChecked = false;
                    break;
                case HEROExpDrugType.EN_HEDT_SMALL:
                    m_chkSelectSmallExpDrug.isChecked = false;
                    break;
                default:
                    break;
             }
             ms_iCurrentSelectExpDrugType = 0;
        }
    }
    private void InitDownContentUi()
    {
        UpdateAllItems();
    }

    /// <summary>
    /// Runs a full refresh in a fixed order: hero data, then the grid that reads it, then the drug
    /// slot counts. Finally the selected drug's checkbox is ticked if at least one is owned;
    /// otherwise it is cleared and the selection is reset to 0.
    /// </summary>
    private void UpdateAllItems()
    {
        UpdateHeroList();
        UpdateItems(HerosPanel, true);

        foreach (ExpDrugItemSlot item in m_lstExpDrugItemSlot)
        {
            item.OnFreshItemNum();
        }
        if (GetItemNum() < 1)
        {
            switch ((HEROExpDrugType)ms_iCurrentSelectExpDrugType)
            {
                case HEROExpDrugType.EN_HEDT_SUPER:
                    m_chkSelectSuperExpDrug.isChecked = false;
                    break;
                case HEROExpDrugType.EN_HEDT_BIG:
                    m_chkSelectBigExpDrug.isChecked = false;
                    break;
                case HEROExpDrugType.EN_HEDT_MIDDLE:
                    m_chkSelectMiddleExpDrug.isChecked = false;
                    break;
                case HEROExpDrugType.EN_HEDT_SMALL:
                    m_chkSelectSmallExpDrug.isChecked = false;
                    break;
                default:
                    break;
            }
            ms_iCurrentSelectExpDrugType = 0;
        }
        else
        {
            switch ((HEROExpDrugType)ms_iCurrentSelectExpDrugType)
            {
                case HEROExpDrugType.EN_HEDT_SUPER:
                    m_chkSelectSuperExpDrug.isChecked = true;
                    break;
                case HEROExpDrugType.EN_HEDT_BIG:
                    m_chkSelectBigExpDrug.isChecked = true;
                    break;
                case HEROExpDrugType.EN_HEDT_MIDDLE:
                    m_chkSelectMiddleExpDrug.isChecked = true;
                    break;
                case HEROExpDrugType.EN_HEDT_SMALL:
                    m_chkSelectSmallExpDrug.isChecked = true;
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// 更新所有项
    /// </summary>
    /// <param name="panelObj"></param>
    /// <param name="hasHero"></param>
    private void UpdateItems(GameObject panelObj, bool hasHero)
    {
        UIDraggablePanelEx scrollView = panelObj.GetComponent<UIDraggablePanelEx>();

        GameObject gridLayer = panelObj.transform.Find("GridLayer").gameObject;
        GameObject itemPrefab = null;
        //属下数量改变，重置预设对象
        UnityUtility.ResetScrollListView(gridLayer, itemPrefab);

        if (scrollView != null)
        {
            if (hasHero)//英雄列表
            {
                float num = Mathf.Ceil(m_lstCurHeroList.Count / 2.0f);

                if (num <= 0)
                    num = 1;

                scrollView.ItemMaxCount = (int)num;

            }
            scrollView.UpdateAllItems(m_bNeedResetActive);
            if (m_bNeedResetActive)
            {
                m_bNeedResetActive = false;
            }
        }
    }

    private void resetPosition()
    {
        m_hasHeroDraggablePanel.ResetPosition();
        m_hasHeroDraggablePanel.SetItemDataUpdate(ScrollHasHeroItemDataChange);
    }

    /// <summary>
    /// Fills one row: data index d shows heroes 2d and 2d+1 in child slots HeroItemSlot1 and
    /// HeroItemSlot2. With 5 heroes, row 2 shows hero 4 in slot 1 and hides slot 2, since index 5
    /// is past the end.
    /// </summary>
    private void ScrollHasHeroItemDataChange(GameObject go, Int32 iObjectIndex,  Int32 iDataIndex)
    {
        int heroIndex = iDataIndex * 2;
        for (int index = heroIndex; index < heroIndex + 2; index++)
        {
            GameObject slot = go.transform.FindChild("HeroItemSlot" + (1 + index - heroIndex)).gameObject;
            if (index < m_lstCurHeroList.Count)
            {             
                    slot.GetComponent<HeroExpItemSlot>().SetHeroItemData(m_lstCurHeroList[index], index);
                    slot.SetActive(true);
            }
            else
            {
                slot.SetActive(false);
            }
        }        
    }

    /// <summary>
    /// Returns the stock of the selected drug, or 0 when the player's item dictionary has no entry
    /// for it.
    /// </summary>
    Int32 GetItemNum()
    {
        Int32 iNum = 0;
        ItemData itemData = null;

        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(ms_iCurrentSelectExpDrugType, out itemData))
        {
            iNum = itemData.itemnum;
        }
        return iNum;
    }

    /// <summary>
    /// The event payload holds a result code and raw bytes. A null body is ignored, result 0 does
    /// nothing, and any other code raises a popup with a fixed message id.
    /// </summary>
    private void OnConsumeItemResponse(object _obj)
    {
        UInt16 result = (UInt16)EventData.First(_obj);
        byte[] data = (byte[])EventData.Second(_obj);

        if (null == data)
        {
            return;
        }

        if (0 == result)
        {
        }
        else
        {
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((System.Object)210100118), null, null);
        }
    }

    /// <summary>
    /// 选择超高级经验药水
    /// </summary>
    /// <param name="bIsActive"></param>
    void OnSelectSuperExpDrug(bool bIsActive)
    {
        if (bIsActive)
        {//选中
            ms_iCurrentSelectExpDrugType = 120604008;
            if (GetItemNum() < 1)
            {
                ms_iCurrentSelectExpDrugType = 0;
                m_chkSelectSuperExpDrug.isChecked = false;
                //弹出提示购买提示
                if (CanBuyExpDrug("expbuylv04"))
                {
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.SetBuyItem(120604008, 1);
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.PopBuyAndSellBox();
                }
            }
            else 
            {
                m_chkSelectSuperExpDrug.isChecked = true;
            }
        }
        else
        {//未选中
            ms_iCurrentSelectExpDrugType = 0;
            m_chkSelectSuperExpDrug.isChecked = false;
        }
    }

    /// <summary>
    /// 选择高级经验药水
    /// </summary>
    /// <param name="bIsActive"></param>
    void OnSelectBigExpDrug(bool bIsActive)
    {
        if (bIsActive)
        {//选中
            ms_iCurrentSelectExpDrugType = 120604007;
            if (GetItemNum() < 1)   //增加判断如果没有道具提示购买
            {
                ms_iCurrentSelectExpDrugType = 0;
                m_chkSelectBigExpDrug.isChecked = false;
               //弹出购买提示
               if(CanBuyExpDrug("expbuylv03"))
                {
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.SetBuyItem(120604007, 1);
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.PopBuyAndSellBox();
                }
            }
            else 
            {
                m_chkSelectBigExpDrug.isChecked = true;
            }
        }
        else
        {//未选中
            ms_iCurrentSelectExpDrugType = 0;
            m_chkSelectSuperExpDrug.isChecked = false;
        }
    }


    /// <summary>
    /// 选择中级经验药水
    /// </summary>
    /// <param name="bIsActive"></param>
    void OnSelectMiddleExpDrug(bool bIsActive)
    {
        if (bIsActive)
        {//选中
            ms_iCurrentSelectExpDrugType = 120604006;
            if (GetItemNum() < 1)//增加判断如果没有道具提示购买
            {
                ms_iCurrentSelectExpDrugType = 0;
                m_chkSelectMiddleExpDrug.isChecked = false;
                //比较玩家的等级
                if (CanBuyExpDrug("expbuylv02"))
                {
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.SetBuyItem(120604006, 1);
                    BaseMonoMG<StoreBuyAndSellBox>.Ins.PopBuyAndSellBox();
                }
            }
            else 
            {
                m_chkSelectMiddleExpDrug.isChecked = true;
            }
        }
        else
        {//未选中
            ms_iCurrentSelectExpDrugType = 0;
            m_chkSelectSuperExpDrug.isChecked = false;
        }
    }


    /// <summary>
    /// 选择初级经验药水
    /// </summary>
    /// <param name="bIsActive"></param>
    void OnSelectSmallExpDrug(bool bIsActive)
    {
        if (bIsActive)
        {//选中
            ms_iCurrentSelectExpDrugType = 120604005;
            if (GetItemNum() < 1)
            {
                ms_iCurrentSelectExpDrugType = 0;
                m_chkSelectSmallExpDrug.isChecked = false;
                BaseMonoMG<StoreBuyAndSellBox>.Ins.SetBuyItem(120604005, 1);
                BaseMonoMG<StoreBuyAndSellBox>.Ins.PopBuyAndSellBox();

            }
            else 
            {
                m_chkSelectSmallExpDrug.isChecked = true;
            }
        }
        else
        {//未选中
            ms_iCurrentSelectExpDrugType = 0;
            m_chkSelectSuperExpDrug.isChecked = false;
        }
    }

    /// <summary>
    /// Reads the required corps level from the named setting. If the value fails to parse, TryParse
    /// sets iCorpsLv to 0. When the setting is missing or the corps level is too low, it shows a
    /// popup that includes the required level (1 when the setting is missing) and returns false.
    /// </summary>
    bool CanBuyExpDrug(string strCfgKey)
    {
        SettingConfig expBuyLv2 = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(strCfgKey);
        int iCorpsLv = 1;
        if (expBuyLv2 != null)
        {
            int.TryParse(expBuyLv2.Value, out iCorpsLv);
            if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel >= iCorpsLv)
            {
                return true;
            }        
        }
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData((System.Object)210100120, (System.Object)iCorpsLv.ToString(), (System.Object)false, (System.Object)false), null, null);

        return false;
    }


    /// <summary>
    /// The index is not used; every selection triggers a full refresh.
    /// </summary>
    void OnSelectItem(Int32 selectIndex)
    {
        UpdateAllItems();
    }

    void OnBackBtnClick(GameObject obj)
    {
        // Destroying the panel's object runs OnDestroy, which removes the handlers and posts the
        // disable event.
        GameObject.Destroy(this.gameObject);
    }  
}
