/*
 * Builds the head icon picker. Every MercenaryHeadConfig becomes a MercenaryHeadData record in the
 * shared m_lstHeroIconList, and any ID not in the player's active list is marked locked. That list
 * is then split by head type into a system list (type 0) and a mercenary list (type 1). The
 * selected list is shown in a draggable panel of five row objects with six slots per row, filled
 * by ScrollHasHeroItemDataChange for a given data row index. Awake builds the data before Start
 * creates the rows, and unlock or change notifications rebuild the data and redraw it. Red dots on
 * the two tabs mark a locked icon whose unlock requirement the player already meets.
 */
using System.Collections.Generic;
using UnityEngine;

using Cmd;

/// <summary>
/// Display record for one head icon, copied field by field from MercenaryHeadConfig; bLock is true
/// when the ID is not in the player's active list.
/// </summary>
public class MercenaryHeadData
{
    public int ID;
    public bool bLock;
    public int iType;
    public int iQulityID;   // 根据品质，显示先选框颜色，以及推荐
    public string ImageAtlas;
    public string ImageIcon;
    public int iUlockType;
    public int iUlockNeedItemID;
    public int iUlockNeedItemNum;
    public int iUlockMessage; // 解锁途径
};

public class ReheadIconPanel : DataUpdatePanel
{
    public GameObject BackBtn;
    public GameObject m_goAllIcons;

    public UILabel m_lblSelectSystemIconBtn;
    public UILabel m_lblSelectHeroIconBtn;
    public UILabel m_lblChangeMercenaryHeadIconTitle;
    /// <summary>
    /// Copied onto every slot that gets data, so slot clicks reach whatever handler was assigned
    /// here.
    /// </summary>
    public HeadIconSlot.m_callback mheroSlotCallback;

    public GameObject m_goSystemHeadIocnRed;
    public GameObject m_goHeroHeadIocnRed;

    private List<MercenaryHeadData> m_lstSystemHeadIconList = new List<MercenaryHeadData>();
    private List<MercenaryHeadData> m_lstHerosHeadIconList = new List<MercenaryHeadData>();
    /// <summary>
    /// Points at one of the two lists above rather than a copy, so each rebuild of those lists must
    /// reassign it, as Init and UpdatecurrentSelectHeroType do.
    /// </summary>
    private List<MercenaryHeadData> m_lstCurSelectHeadIconList;
    private int currentSelectIndex;
    /// <summary>
    /// Starts at 0 and is changed only by the two tab toggle handlers.
    /// </summary>
    private int currentSelectHeroType;          // 默认显示系统按钮界面 0-系统按钮界面 1-佣兵头像界面
    private UIDraggablePanelEx m_kDraggablePanelEx;

    private void Awake()
    {
        LabelTextInit();
        Init();
    }

    // 加载文字文本
    private void LabelTextInit()
    {
        m_lblChangeMercenaryHeadIconTitle.text = Localization.instance.Get("Rehead_004");
        m_lblSelectSystemIconBtn.text = Localization.instance.Get("Rehead_002");
        m_lblSelectHeroIconBtn.text = Localization.instance.Get("Rehead_003");
    }

    /// <summary>
    /// Rebuilds both filtered lists from scratch each time; currentSelectHeroType is kept across
    /// calls, so a refresh stays on the current tab.
    /// </summary>
    private void Init()
    {
        // 初始化佣兵头像数据列表
        InitMercenaryHeadDataList();
        // 初始化系统头像数据列表
        m_lstSystemHeadIconList = InitHeadIconList(0);
        // 初始化佣兵头像数据列表
        m_lstHerosHeadIconList = InitHeadIconList(1);
        // 默认显示系统头像列表
        if (currentSelectHeroType == 0)
        {
            m_lstCurSelectHeadIconList = m_lstSystemHeadIconList;
        }
        else
        {
            m_lstCurSelectHeadIconList = m_lstHerosHeadIconList;
        }

        // 刷新新解锁类型红点状态
        UpdateHeadIconNewUnlockTypeRedPointState();

    }

    /// <summary>
    /// Static and writes to the shared DataCenter list, so every reader sees the rebuilt records.
    /// Clearing first keeps repeated calls from adding duplicates.
    /// </summary>
    public static void InitMercenaryHeadDataList()
    {
        Singleton<DataCenter>.Ins.m_lstHeroIconList.Clear();
        Dictionary<int, MercenaryHeadConfig>.ValueCollection AllHeroHeadConfigs = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfig().Values;
        foreach (MercenaryHeadConfig tThisHeroDataConfig in AllHeroHeadConfigs)
        {
            MercenaryHeadData tThisHeroData = new MercenaryHeadData();
            tThisHeroData.ID = tThisHeroDataConfig.ID;
            tThisHeroData.iType = tThisHeroDataConfig.HeadType;
            tThisHeroData.iQulityID = tThisHeroDataConfig.Quality;
            tThisHeroData.ImageIcon = tThisHeroDataConfig.ImageIcon;
            tThisHeroData.ImageAtlas = tThisHeroDataConfig.ImageAtlas;
            tThisHeroData.iUlockType = tThisHeroDataConfig.Ulock;       // 解锁类型
            tThisHeroData.iUlockNeedItemID = tThisHeroDataConfig.UlockID;      // 解锁所需前置条件
            tThisHeroData.iUlockNeedItemNum = tThisHeroDataConfig.UlockNum;
            tThisHeroData.iUlockMessage = tThisHeroDataConfig.UlockMessage; 
            tThisHeroData.bLock = !Singleton<DataCenter>.Ins.m_lstActiveHeadIconlist.Contains(tThisHeroDataConfig.ID);
            Singleton<DataCenter>.Ins.m_lstHeroIconList.Add(tThisHeroData);
        }
    }

    /// <summary>
    /// Keeps the entries whose iType equals headType; entries of any type other than 0 or 1 appear
    /// in neither tab. The items are the same objects held in the shared list.
    /// </summary>
    private List<MercenaryHeadData> InitHeadIconList(int headType)
    {
        List<MercenaryHeadData> tmpLstHeadList = new List<MercenaryHeadData>();
        List<MercenaryHeadData> AllHeadIconLists = Singleton<DataCenter>.Ins.m_lstHeroIconList;
        foreach (MercenaryHeadData ThisHero in AllHeadIconLists)
        {
        
            if (headType == ThisHero.iType)
            {
                tmpLstHeadList.Add(ThisHero);
            }
        }
        return tmpLstHeadList;
    }

    // 刷新新解锁类型红点状态
    public void UpdateHeadIconNewUnlockTypeRedPointState()
    {
        // Both dots are cleared first, and the scan returns at the first qualifying locked icon,
        // so each call lights at most one of the two dots even when both tabs have a qualifying
        // icon.
        m_goSystemHeadIocnRed.SetActive(false);
        m_goHeroHeadIocnRed.SetActive(false);

        foreach (MercenaryHeadData tThisHero in Singleton<DataCenter>.Ins.m_lstHeroIconList)
        {
            if (true == tThisHero.bLock)
            {
                if (0 == tThisHero.iType)
                {
                    // 暂定显示红点条件为玩家已经购买了可以购买此头像前置物品，不判断时间是否已到
                    if (tThisHero.iUlockNeedItemID > 0 
                        && tThisHero.iUlockNeedItemID != 120601001)  // 第一个头像需要金币，显示会出问题
                    {
                        ItemData tmpItemdata;
                        // An item ID of 0 or below skips this check. For example, needing 10 of
                        // the item while holding 12 lights the system dot.
                        if (true == Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(tThisHero.iUlockNeedItemID, out tmpItemdata))
                        {
                            if (tmpItemdata.itemnum >= tThisHero.iUlockNeedItemNum)
                            {
                                m_goSystemHeadIocnRed.SetActive(true);
                                return;
                            }
                        }
                    }
                }
                else if (1 == tThisHero.iType)
                {
                    // 暂定显示红点条件为玩家已经拥有了指定品质的佣兵
                    RoleData tmpThisRoleData;
                    // For mercenary icons, iUlockNeedItemID is used as a role key and
                    // iUlockNeedItemNum as a minimum quality, e.g. a role of quality 4 against a
                    // requirement of 3 lights the dot.
                    if (true == Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(tThisHero.iUlockNeedItemID, out tmpThisRoleData))
                    {
                        if (tmpThisRoleData.GetQuality() >= tThisHero.iUlockNeedItemNum)
                        {
                            m_goHeroHeadIocnRed.SetActive(true);
                            return ;
                        }
                    }
                }
            }
        }
    }

    int dataCompare(ShopHeroData a, ShopHeroData b)
    {
        int tmp = 0;

        return tmp;
    }

    // Use this for initialization
    void Start()
    {
        // Row prefab; ScrollHasHeroItemDataChange expects each row to have children
        // HeadIconItemSlot1 to HeadIconItemSlot6.
        GameObject itemPre = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MercenaryGroup/HeadIconItem");

        m_kDraggablePanelEx = m_goAllIcons.GetComponent<UIDraggablePanelEx>();

        InitHeroPanel(m_goAllIcons, itemPre, true);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        InitDownContentUi();

        // Registers UpdateAllItems with the base panel's data-update mechanism for this object.
        AddDataUpdateFunc(UpdateAllItems, this.gameObject);
        // 监听系统头像解锁和佣兵头像改变
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Head_Icon_Unlock, OnRoleHeadIconUnlock);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Head_Icon_Change, OnRoleHeadIconChange);
    }
    void OnDestroy()
    {
        // 取消头像解锁和头像改变监听
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Head_Icon_Unlock, OnRoleHeadIconUnlock);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Role_Head_Icon_Change, OnRoleHeadIconChange);
    }

    private void InitHeroPanel(GameObject panelObj, GameObject prefab, bool hasHero)
    {
        UIDraggablePanelEx kpanelObj = panelObj.GetComponent<UIDraggablePanelEx>();

        GameObject gridObj = panelObj.transform.Find("GridLayer").gameObject;

        // Five row objects are created whatever the data size, and the same fill callback is
        // registered on each pass.
        for (int i = 0; i < 5; ++i)
        {
            GameObject go = NGUITools.AddChild(gridObj, prefab);
            go.name += i;
            kpanelObj.AddChildGameObject(go);
            kpanelObj.SetItemDataUpdate(ScrollHasHeroItemDataChange);
        }
    }

    private void InitDownContentUi()
    {
        UpdateAllItems();
    }

    private void UpdateAllItems()
    {
        UpdateItems(m_goAllIcons);
    }

    private void UpdateItems(GameObject panelObj)
    {
        UIDraggablePanelEx kpanelObj = panelObj.GetComponent<UIDraggablePanelEx>();
        GameObject gridObj = panelObj.transform.Find("GridLayer").gameObject;
        GameObject gridNodeObj = null;

        UnityUtility.ResetScrollListView(gridObj, gridNodeObj);

        if (kpanelObj != null) 
        {
            // Row count is count / 6 rounded up, with at least one row: 13 icons give 3 rows, and
            // 0 icons give 1 row whose slots all hide.
            float fLineCount = Mathf.Ceil(m_lstCurSelectHeadIconList.Count / 6f);
            if (fLineCount <= 0) {
                fLineCount = 1;
            }
            kpanelObj.ItemMaxCount = (int)fLineCount;
            kpanelObj.UpdateAllItems(true);
        }
    }

    private void UpdatecurrentSelectHeroType()
    {
        switch (currentSelectHeroType)
        {
            case 0:
                m_lstCurSelectHeadIconList = m_lstSystemHeadIconList;
                m_lblChangeMercenaryHeadIconTitle.text = Localization.instance.Get("Rehead_004");
                break;
            case 1:
                m_lstCurSelectHeadIconList = m_lstHerosHeadIconList;
                m_lblChangeMercenaryHeadIconTitle.text = Localization.instance.Get("Rehead_005");
                break;

            default:
                break;
        }
        // Resets the scroll position before refilling so the newly selected list starts at its
        // top.
        resetPosition();
        UpdateAllItems();

    }

    private void resetPosition()
    {
        m_kDraggablePanelEx.ResetPosition();
        m_kDraggablePanelEx.SetItemDataUpdate(ScrollHasHeroItemDataChange);
    }


    void ScrollHasHeroItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Data row n covers list indices 6n to 6n+5, and slot k shows index 6n+k−1, e.g. row 2,
        // slot 1 shows index 12. Indices past the end of the list hide their slot, and a missing
        // slot child makes the FindChild access throw.
        int gIndex = iDataIndex * 6;
        for (int i = gIndex; i < gIndex + 6; i++)
        {
            GameObject itemSlotObj = (go.transform.FindChild("HeadIconItemSlot" + (1 + i - gIndex).ToString())).gameObject;
            if (i < m_lstCurSelectHeadIconList.Count)
            {
                int SeletHeroIndex = getSeletHeroIndex(m_lstCurSelectHeadIconList[i].ID);
                itemSlotObj.GetComponent<HeadIconSlot>().SetHeadIconData(m_lstCurSelectHeadIconList[i], SeletHeroIndex);
                itemSlotObj.GetComponent<HeadIconSlot>().mCallback = mheroSlotCallback;
                itemSlotObj.SetActive(true);
            }
            else
            {
                itemSlotObj.SetActive(false);
            }
        }
    }

    private int getSeletHeroIndex(int thisHeroID)
    {
        int tmp = 0;
        return tmp;
    }

    // 佣兵头像解锁
    void OnRoleHeadIconUnlock()
    {
        // Init rebuilds the shared and filtered lists and recomputes the red dots, then the
        // visible rows are redrawn.
        Init();
        UpdateAllItems();
    }

    // 佣兵头像改变
    void OnRoleHeadIconChange()
    {
        Init();
        UpdateAllItems();
    }

    void OnSelectSystemHeadIcon(bool bIsActive)
    {
        // A false toggle leaves the type unchanged but still redraws the current list.
        if (true == bIsActive)
        {
            currentSelectHeroType = 0;
        }
        UpdatecurrentSelectHeroType();
    }
    void OnSelectHeroHeadIcon(bool bIsActive)
    {
        if (true == bIsActive)
        {
            currentSelectHeroType = 1;
        }
        UpdatecurrentSelectHeroType();
    }

    void OnBackBtnClick(GameObject obj)
    {
        // Destroying the panel runs OnDestroy, which removes both notification listeners.
        Destroy(this.gameObject);
    }

    void OnRefreshShopHeroUi() 
    {
        Init();
        UpdateAllItems();
    }
}
