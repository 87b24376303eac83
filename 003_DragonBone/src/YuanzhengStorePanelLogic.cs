/*
 * Drives the expedition shop panel, which lists every entry of the expedition shop table in
 * scrolling rows of four and handles buying items and paid manual refreshes. Start reads the
 * refresh price settings, hooks up the buttons and the three server replies, creates the row
 * objects and asks the server for shop data. Each reply stores the new shop data in the DataCenter
 * and calls RefreshStoreItemList, which recomputes the refresh price and rebuilds the rows. A
 * purchase spans two calls: OnBuyItemClick records the clicked slot, and OnBuyArenaShopItemSuccess
 * later uses that slot to deduct the price. OnDestroy removes the reply handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Net;
using ProtoBuf;

public class YuanzhengStorePanelLogic : DataUpdatePanel
{
    public GameObject closeBtn;
    public GameObject RefreshBtn;
    public GameObject StoreItemNode;
    public UILabel CostLaber;
    public UILabel TimeCdLaber;
    public UILabel HonoursLaber;
    public UILabel RefreshBtnLabel;
    public UILabel TitleLabel;
    private GameObject m_StoreItemPrefab;
    /// <summary>
    /// Number of item columns in one scroll row; the row prefab's children are named ItemColumn1 to
    /// ItemColumn4.
    /// </summary>
    private int c_ItemColumns = 4;
    private UIDraggablePanelEx m_DraggablePanel;
    private MysteryStoreItemSlot m_currentMysteryStoreItemSlot;
    /// <summary>
    /// Shop ids in the order the expedition shop table enumerates its keys; a position in this list
    /// is a display position.
    /// </summary>
    private List<int> shopIdList = new List<int>();
    /// <summary>
    /// Count of manual refreshes so far, taken from the server and then raised locally after each
    /// paid refresh; it sets the next refresh price.
    /// </summary>
    int currentRefreshTimes;
    int YuanzhengShopInitial;
    int YuanzhengShopPeak;
    int YuanzhengShopStep;
    /// <summary>
    /// Price of the next manual refresh, set by refreshCostValue; it is both checked before sending
    /// and deducted when the reply arrives.
    /// </summary>
    int costToken;
    int CdTime;
    /// <summary>
    /// Set once UpdateRefreshCdTime has sent its timed refresh request, so it does not send again
    /// until OnAutoRefreshMShop clears it.
    /// </summary>
    bool hasRefresh;
    void Start()
    {
        refreshShopSetting();
        LabelTextInit();
        shopIdList.Clear();
        foreach(int ShopId in Singleton<ConfigMG>.Ins.m_ExpeditionShopTable.GetConfig().Keys)
        {
            shopIdList.Add(ShopId);
        }
        UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
        UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;
        // Handlers are registered before the load request below is sent, so its reply has a
        // receiver.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, OnManualRefreshMShop);

        m_DraggablePanel = this.GetComponentInChildren<UIDraggablePanelEx>();

        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeStoreItemArea");
        // Three row objects are handed to the draggable panel, together with the callback that
        // fills a row for a given data row index.
        for (int i = 0; i < 3; i++)
        {
            GameObject ItemNode = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab, true);
            m_DraggablePanel.AddChildGameObject(ItemNode);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ARENASHOP, null);

        // Used in UpdateRefreshCdTime as a number of seconds added to the last automatic refresh
        // time.
        CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
        TimeCdLaber.text = Localization.instance.Get("ExpeditionShop_001");
        refreshHonours();
        // Registers refreshHonours with the base panel's data update hook so the currency label
        // can be refreshed later.
        AddDataUpdateFunc(refreshHonours, this.gameObject); 

    }
    void refreshShopSetting()
    {
        YuanzhengShopInitial = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionShopInitial").Value;
        YuanzhengShopPeak = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionShopPeak").Value;
        YuanzhengShopStep = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("ExpeditionShopStep").Value;
    }
    void refreshCostValue()
    {
        // The price grows linearly and is capped at the peak. With initial 10, step 5 and peak 30,
        // three refreshes give min(25, 30) = 25, and five give min(35, 30) = 30.
        costToken = Mathf.Min(YuanzhengShopInitial + YuanzhengShopStep * currentRefreshTimes, YuanzhengShopPeak);
        CostLaber.text = string.Format(Localization.instance.Get("ExpeditionShop_002"),costToken.ToString());
    }
    void LabelTextInit()
    {
        RefreshBtnLabel.text = Localization.instance.Get("prefabs_20_01");
        TitleLabel.text = Localization.instance.Get("ItemJump_0120");
    }
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, OnManualRefreshMShop);
    }
    void OnLoadChanllengeShopSrvResponse(object _Obj)
    {
        // A result of 0 means success; any other value is logged and the current shop data stays
        // as it was.
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_LOAD_ARENASHOP_Handler server return error: " + result);
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        AshopData srvResponse = SerializerFunc.Deserialize<AshopData>(data);
        // The refresh count must be set before RefreshStoreItemList so that the price shown
        // matches the server's count.
        currentRefreshTimes = srvResponse.expedition_upcount;
        Singleton<DataCenter>.Ins.m_AshopData = srvResponse;
        RefreshStoreItemList();
    }
    void OnBuyArenaShopItemSuccess(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_BUY_ARENASHOPITEM server return error: " + result);
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        // The third payload echoes the purchase request and carries the template index of the
        // bought entry.
        byte[] Templateidx = (byte[])EventData.Third(_Obj);
        TemplateIdx_Request itemId = SerializerFunc.Deserialize<TemplateIdx_Request>(Templateidx);
        ItemList_Response srvResponse = SerializerFunc.Deserialize<ItemList_Response>(data);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Add_With_Srv, srvResponse);

        // The purchased items are already broadcast; without a recorded slot there is no price to
        // deduct, so the rest is skipped.
        if (m_currentMysteryStoreItemSlot == null)
            return;
        //扣除货币
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig.CurrencyType, m_currentMysteryStoreItemSlot.m_iPrice);
        //显示文字提示信息
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012), null, null);
        //刷新item
        AshopItem item = new AshopItem();
        // Records the bought entry in the stored shop data, then re-applies the slot's price and
        // config so it reflects the updated list.
        item.shoptid = itemId.templateidx;
        Singleton<DataCenter>.Ins.m_AshopData.list.Add(item);
        m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
    }
    void OnAutoRefreshMShop(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + result);
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        AshopData srvResponse = SerializerFunc.Deserialize<AshopData>(data);
        //更新数据
        Singleton<DataCenter>.Ins.m_AshopData = srvResponse;
        // Re-arms the timed refresh in UpdateRefreshCdTime.
        hasRefresh = false;
        RefreshStoreItemList();
    }
    void OnManualRefreshMShop(object _Obj)
    {
        ushort result = (ushort)EventData.First(_Obj);
        if (result != 0)
        {
            Debug.LogError("on CP_MANUALUP_ARENASHOP_Handler server return error: " + result);
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        AshopData srvResponse = SerializerFunc.Deserialize<AshopData>(data);
        //更新数据
        Singleton<DataCenter>.Ins.m_AshopData = srvResponse;
        // costToken still holds the price of this refresh here; the count goes up afterwards and
        // RefreshStoreItemList then computes the next, higher price.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120603005, costToken);
        currentRefreshTimes++;
        RefreshStoreItemList();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
    }
    void refreshHonours()
    {
        // Shows how many of item 120603005 the player holds, the same item spent on manual
        // refreshes.
        HonoursLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120603005, 0).ToString();
    }
	void RefreshStoreItemList()
	{
        refreshCostValue();
		UpdateAllItems();
	}

    void UpdateAllItems()
    {
        GameObject ItemNode = null;
        UnityUtility.ResetScrollListView(StoreItemNode, ItemNode);
        if (m_DraggablePanel != null)
        {
            // Row count rounds up: 10 shop ids give (10 + 3) / 4 = 3 rows.
            m_DraggablePanel.ItemMaxCount = (shopIdList.Count + c_ItemColumns - 1)/ c_ItemColumns;
            m_DraggablePanel.UpdateAllItems(true);
        }
    }
	
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
       // Index of the row's first entry: data row 2 covers list positions 8 to 11, shown in
       // ItemColumn1 to ItemColumn4.
       int itemData = iDataIndex * c_ItemColumns;

        for (int i = itemData;i<itemData+c_ItemColumns;i++)
        {
            GameObject child = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + i - itemData).ToString()).gameObject;
            // Columns past the end of the list are hidden; with 10 ids, row 2 shows positions 8
            // and 9 and hides 10 and 11.
            if (i < shopIdList.Count) {
                child.SetActive(true);
                int ShopId = shopIdList[i];
                if(!Singleton<ConfigMG>.Ins.m_ExpeditionShopTable.GetConfig().ContainsKey(ShopId))
                {
                    DebugEx.Error("配置错误，请检查配置 HonourShopListTable Key" + ShopId);
                    // Returning stops filling the rest of this row, so later columns keep whatever
                    // they showed before.
                    return;
                }

                ExpeditionShopConfig it = Singleton<ConfigMG>.Ins.m_ExpeditionShopTable.GetConfigByKey(ShopId);
                SetStoreItem(child, it);
            } else {
                child.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Fills one column from a shop config: price with currency icon, item count, name coloured by
    /// quality, icon, quality background and base attribute, and attaches the buy callback to the
    /// slot.
    /// </summary>
    void SetStoreItem(GameObject child, ExpeditionShopConfig it) {
        MysteryStoreItemSlot MysteryStore = child.GetComponentInChildren<MysteryStoreItemSlot>();

        ItemConfig equipBaseInfo = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
        // An entry whose item is missing from the item table is left showing its previous content.
        if (equipBaseInfo == null)
            return;
        int costValue = it.Price;
        //显示价格
        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", costValue.ToString());
        ItemConfig currencyBaseInfo = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);
		UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", currencyBaseInfo.IconAtlas, currencyBaseInfo.IconName, new Vector2(28f,28f));

		UnityUtility.SetChildObjectValue(child, "ItemNum", it.ItemNum.ToString());

        if (MysteryStore != null)
        {
            MysteryStore.SetItemID(costValue, it);
            MysteryStore.m_OnBuyItemClickDele = OnBuyItemClick;
        }
        //名字
        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", equipBaseInfo.NameKey, UnityUtility.GetColorFromQuality(equipBaseInfo.Quality));
        //加载icon
        UnityUtility.SetChildObjectImage(child, "ItemIcon", equipBaseInfo.IconAtlas, equipBaseInfo.IconName, Vector2.zero);
        //道具底
		UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", equipBaseInfo.Quality, true);

        LocalicationConfig BasicAttributeLoc = UnityUtility.GetBaseAttributeDesc(equipBaseInfo.BasicAttribute);
        //显示属性
        if (BasicAttributeLoc == null)
        {
            // A single space is written when the item has no base attribute description.
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }
        else
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", BasicAttributeLoc.cn + " " + equipBaseInfo.BasicValue.ToString());
        }
        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
	}

    void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
        // The slot is stored before the checks so the purchase reply can look up its price and
        // currency.
        m_currentMysteryStoreItemSlot = slot;
        int iPrice = m_currentMysteryStoreItemSlot.m_iPrice;
        // If the player lacks enough of the entry's currency, no request is sent.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.YUANZHENG_ITEM, iPrice, true, m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig.CurrencyType))
        {
            return;
        }

        TemplateIdx_Request itemID = new TemplateIdx_Request();
        // The server identifies the purchase by the shop config ID; it comes back in the reply as
        // its third payload.
        itemID.templateidx = m_currentMysteryStoreItemSlot.m_yuanzhengShopListConfig.ID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_EXPEDITION_SHOPITEM, itemID);
    }
    void OnRefreshBtnClick(GameObject obj)
    {
        // Checks the current refresh price against the player's stock of item 120603005 before
        // asking the server to refresh.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.YUANZHENG_ITEM, costToken, true , 120603005)) {
            return;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, null);
    }
    void OncloseBtnClick(GameObject obj)
    {
        // Destroying the panel runs OnDestroy, which removes the reply handlers.
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Counts down to the next automatic refresh, which is the stored automatic refresh time plus
    /// CdTime. When that moment has passed, it shows zeros and sends one refresh request; otherwise
    /// it shows the hours, minutes and seconds left.
    /// </summary>
    void UpdateRefreshCdTime()
    {
        if (Singleton<DataCenter>.Ins.m_MshopData == null || hasRefresh)
            return;

        if (System.DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && !hasRefresh)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_EXPEDITION_SHOP, null);
            hasRefresh = true;
        }
        else
        {
            System.TimeSpan time = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - System.DateTime.Now;
            // When the remaining time is at least a full CdTime, hours and minutes are taken from
            // CdTime itself and only the seconds from the remaining time.
            if (time >= System.TimeSpan.FromSeconds(CdTime))
            {
                if (TimeCdLaber != null)
                {
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (System.TimeSpan.FromSeconds(CdTime).Days * 24 + System.TimeSpan.FromSeconds(CdTime).Hours).ToString(), System.TimeSpan.FromSeconds(CdTime).Minutes.ToString(), time.Seconds.ToString());
                }
            }
            else if (time < System.TimeSpan.Zero)
            {
                if (TimeCdLaber != null)
                {
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
                }
            }
            else
            {
                if (TimeCdLaber != null)
                {
                    // Days are folded into hours, so 1 day 2 hours 5 minutes left shows as 26 and
                    // 5.
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (time.Days * 24 + time.Hours).ToString(), time.Minutes.ToString(), time.Seconds.ToString());
                }
            }
        }
    }


    void Update()
    {

    }
}
