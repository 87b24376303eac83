/*
 * Runs a shop panel that pays with the arcade score. It lists every key of the crusade shop table
 * in a scrolling grid of four cells per row, and lets the player buy items or pay to refresh the
 * stock. Start reads the cost settings, builds three reusable row objects, registers three
 * protocol handlers and asks the main server for the shop. The load reply stores the shop data in
 * DataCenter and fills the grid. Buy and refresh requests go to the server, and their success
 * handlers take the price or refresh cost off the locally held score and redraw the score label.
 */
using UnityEngine;
using Cmd;
using System.Collections.Generic;
using ProtoBuf;
using Net;
using System;

public class ArcadeStorePanelLogic : DataUpdatePanel
{
    #region Member Variables

    public GameObject         closeBtn;
    public GameObject         RefreshBtn;
    public GameObject         StoreItemNode;
    public UILabel            CostLaber;
    public UILabel            TimeCdLaber;
    public UILabel            HonoursLaber;
    public UILabel            RefreshBtnLabel;
    public UILabel            TitleLabel;
    private GameObject        m_StoreItemPrefab;
    private UIDraggablePanelEx m_DraggablePanel;
    
    /// <summary>
    /// Cells per row. Both the row count and ScrollItemDataChange depend on it, and each row must
    /// hold children named ItemColumn1 up to ItemColumn4 under "Offset".
    /// </summary>
    private const int         c_ItemColumns = 4;
    
    /// <summary>
    /// Slot whose buy button was pressed last. The purchase success handler reads its price and
    /// config, so it has to be set before the buy request is sent.
    /// </summary>
    private MysteryStoreItemSlot m_currentMysteryStoreItemSlot;

    /// <summary>
    /// Manual refresh count. It is taken from the server's progrd_upcount on load and raised
    /// locally after each successful manual refresh, and it drives costToken.
    /// </summary>
    private int currentRefreshTimes;
    private int ArcadeShopInitial;
    private int ArcadeShopPeak;
    private int ArcadeShopStep;
    private int costToken;
    private int CdTime;
    /// <summary>
    /// Set when UpdateRefreshCdTime sends a refresh request, so the request is not sent again on
    /// every later call. OnAutoRefreshMShop clears it.
    /// </summary>
    private bool hasRefresh = false;

    private List<int> shopIdList = new List<int>();
    #endregion
    #region Functions
    void Start()
    {
        // The cost settings must be read before any server reply reaches refreshCostValue, because
        // otherwise the cost is computed from zeros.
        refreshShopSetting();
        LabelTextInit();

        this.shopIdList.Clear();
        // Each table key becomes one grid cell, in the dictionary's enumeration order. Its count
        // sets the row count and its entries are looked up per cell.
        foreach (var p in Singleton<ConfigMG>.Ins.m_CrusadeShopTable.GetConfig().Keys)
        {
            this.shopIdList.Add(p);
        }
        UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
        UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;

        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_BUY_PROGRD_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_MANUALUP_PROGRD_SHOP, OnManualRefreshMShop);

        this.m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        this.m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeStoreItemArea");

        // Only three row objects are built. The draggable panel is handed ScrollItemDataChange to
        // fill a row for whatever data index it is showing.
        for (int i = 0; i < 3; ++i)
        {
            GameObject child = NGUITools.AddChild(this.StoreItemNode, m_StoreItemPrefab, true);
            this.m_DraggablePanel.AddChildGameObject(child);
            this.m_DraggablePanel.SetItemDataUpdate(this.ScrollItemDataChange);
        }
        
        // The shop contents arrive later in OnLoadChanllengeShopSrvResponse, and the grid stays
        // unfilled until then.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ARENASHOP, null);

        CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
        TimeCdLaber.text = Localization.instance.Get("ExpeditionShop_001");

        refreshHonours();
        // Keeps the score label current whenever a data update fires for this panel.
        AddDataUpdateFunc(refreshHonours, this.gameObject);
    }
    
    void refreshShopSetting()
    {
        ArcadeShopInitial = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("CrusadeShopInitial").Value;
        ArcadeShopPeak = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("CrusadeShopPeak").Value;
        ArcadeShopStep = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("CrusadeShopStep").Value;
    }
    void refreshCostValue()
    {
        // The cost grows linearly and is capped at the peak. For example, with initial 10, step 5
        // and peak 30: a count of 2 gives 20, and a count of 5 gives 35, which is capped to 30.
        costToken = Mathf.Min(ArcadeShopInitial + ArcadeShopStep * currentRefreshTimes, ArcadeShopPeak);
        CostLaber.text = string.Format(Localization.instance.Get("ShiLianChang_004"), costToken.ToString());
    }

    void LabelTextInit()
    {
        RefreshBtnLabel.text = Localization.instance.Get("prefabs_20_01");
        TitleLabel.text = Localization.instance.Get("ItemJump_0116");
    }

    void OnDestroy()
    {
        // Unregisters the handlers so the global protocol event no longer calls into a destroyed
        // panel.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_BUY_PROGRD_SHOPITEM, OnBuyArenaShopItemSuccess);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_MANUALUP_PROGRD_SHOP, OnManualRefreshMShop);
    }

    void OnLoadChanllengeShopSrvResponse(object _Obj)
    {
        // The payload holds the error code first and the serialized reply bytes second. On any
        // error the shop data and grid are left unchanged.
        ushort ShopErrorCode = (ushort)EventData.First(_Obj);
        if (ShopErrorCode != (ushort)ErrorCode.Success)
        {
            Debug.LogError("on CP_LOAD_ARENASHOP_Handler server return error: " + ShopErrorCode);
            return;
        }

        byte[] info = (byte[])EventData.Second(_Obj);
        Cmd.AshopData data = SerializerFunc.Deserialize<Cmd.AshopData>(info);
        // The server's count replaces the local one, so the refresh price matches the server again
        // each time the panel opens.
        currentRefreshTimes = data.progrd_upcount;
        Singleton<DataCenter>.Ins.m_AshopData = data;
        RefreshStoreItemList();
    }

    void OnBuyArenaShopItemSuccess(object _Obj)
    {
        ushort ShopErrorCode = (ushort)EventData.First(_Obj);
        if (ShopErrorCode != (ushort)ErrorCode.Success)
        {
            Debug.LogError("on CP_BUY_ARENASHOPITEM server return error: " + ShopErrorCode);
            return;
        }

        byte[] res = (byte[])EventData.Second(_Obj);
        // The third payload entry is the original request bytes, and its templateidx says which
        // shop entry was bought.
        byte[] req = (byte[])EventData.Third(_Obj);
        TemplateIdx_Request idx_request = SerializerFunc.Deserialize<TemplateIdx_Request>(req);
        ItemList_Response responseData = SerializerFunc.Deserialize<ItemList_Response>(res);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Add_With_Srv, responseData);

        // With no remembered slot, the received items are still broadcast, but the score is not
        // reduced and the purchase is not recorded.
        if (m_currentMysteryStoreItemSlot == null)
            return;

        // The score is reduced locally by the price the slot was filled with, rather than being
        // read back from the reply.
        Singleton<ArcadeMG>.Ins._ArcadeData.score -= m_currentMysteryStoreItemSlot.m_iPrice;
        refreshHonours();

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012), null, null);

        AshopItem bIt = new AshopItem();
        bIt.shoptid = idx_request.templateidx;
        // Appends the bought template to the shared shop data before the slot is re-applied with
        // its own price and config, so the slot redraws with the purchase already in the list.
        Singleton<DataCenter>.Ins.m_AshopData.list.Add(bIt);

        this.m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_ArcadeShopListConfig);
    }


    void OnAutoRefreshMShop(object _Obj)
    {
        ushort ShopErrorCode = (ushort)EventData.First(_Obj);
        if (ShopErrorCode != (ushort)ErrorCode.Success)
        {
            Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + ShopErrorCode);
            return;
        }

        byte[] info = (byte[])EventData.Second(_Obj);
        Cmd.AshopData data = SerializerFunc.Deserialize<Cmd.AshopData>(info);
        Singleton<DataCenter>.Ins.m_AshopData = data;
        // Clears the guard so UpdateRefreshCdTime can request the next automatic refresh.
        hasRefresh = false;
        this.RefreshStoreItemList();
    }


    void OnManualRefreshMShop(object _Obj)
    {
        ushort ShopErrorCode = (ushort)EventData.First(_Obj);
        if (ShopErrorCode != (ushort)ErrorCode.Success)
        {
            Debug.LogError("on CP_MANUALUP_ARENASHOP_Handler server return error: " + ShopErrorCode);
            return;
        }

        byte[] info = (byte[])EventData.Second(_Obj);
        Cmd.AshopData data = SerializerFunc.Deserialize<Cmd.AshopData>(info);
        Singleton<DataCenter>.Ins.m_AshopData = data;


        // costToken still holds the price of the refresh just paid. The count is raised
        // afterwards, and RefreshStoreItemList then computes the next price. For example, with
        // initial 10 and step 5, a count of 2 pays 20 and then shows 25. Swapping these steps
        // would deduct the next price instead.
        Singleton<ArcadeMG>.Ins._ArcadeData.score -= costToken;
        currentRefreshTimes++;
        RefreshStoreItemList();
        refreshHonours();


        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Yuan_Zheng_Item_Update);
    }

    void refreshHonours()
    {
        HonoursLaber.text = Singleton<ArcadeMG>.Ins._ArcadeData.score.ToString();
    }

    void RefreshStoreItemList()
    {
        // The cost label is updated first, then the grid is rebuilt from shopIdList.
        refreshCostValue();
        this.UpdateAllItems();
    }


    #region Create Item
    private void UpdateAllItems()
    {
        GameObject foucsobj = null;
        // The scroll view under StoreItemNode is reset with no focus object before the rows are
        // repopulated.
        UnityUtility.ResetScrollListView(this.StoreItemNode, foucsobj);

        if (this.m_DraggablePanel != null)
        {
            // Rounds up to whole rows. For example, 10 entries with 4 columns gives (10 + 3) / 4 =
            // 3 rows, and the last row has two empty cells.
            this.m_DraggablePanel.ItemMaxCount = (this.shopIdList.Count + c_ItemColumns - 1) / c_ItemColumns;
            this.m_DraggablePanel.UpdateAllItems(true);
        }
    }

    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Maps a row to its first list index. For example, data index 2 covers list indices 8 to
        // 11 in ItemColumn1 to ItemColumn4; with 10 entries, the cells for 10 and 11 are hidden.
        int child_idx = iDataIndex * c_ItemColumns;
        for (int i = child_idx; i < child_idx + c_ItemColumns; ++i)
        {
            // The cells are found by name, so a missing "Offset" or ItemColumn child throws here.
            var child = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + i - child_idx).ToString()).gameObject;
            if (i < this.shopIdList.Count)
            {
                child.SetActive(true);

                int idx = this.shopIdList[i];

                if (!(Singleton<ConfigMG>.Ins.m_CrusadeShopTable.GetConfig().ContainsKey(idx)))
                {
                    DebugEx.Error("配置错误，请检查配置 HonourShopListTable Key" + idx);
                    // Returning stops the whole row, so any later cells in it keep whatever they
                    // showed before.
                    return;
                }

                CrusadeShopConfig shopListConfig = Singleton<ConfigMG>.Ins.m_CrusadeShopTable.GetConfigByKey(idx);
                SetStoreItem(child, shopListConfig);
            }
            else
            {
                child.SetActive(false);
            }
        }
    }

    void SetStoreItem(GameObject child, CrusadeShopConfig it)
    {
        MysteryStoreItemSlot store_item_slot = child.GetComponentInChildren<MysteryStoreItemSlot>();

        ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
        if (config == null)
        {
            // An unknown item ID leaves the cell showing its earlier content and binds no buy
            // handler.
            return;
        }
        int price = it.Price;
        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;

        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", price.ToString());

        ItemConfig currencyTableConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);
        // The currency icon comes from the item table entry for CurrencyType and is drawn at 28 by
        // 28.
        UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", currencyTableConfig.IconAtlas, currencyTableConfig.IconName, new Vector2(28,28) );
        UnityUtility.SetChildObjectValue(child, "ItemNum", it.ItemNum.ToString());

        if (store_item_slot != null)
        {
            store_item_slot.SetItemID(price, it);
            // The handler is reassigned each time the cell is filled, because the row objects are
            // reused for different data.
            store_item_slot.m_OnBuyItemClickDele = OnBuyItemClick;
        }
        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", config.NameKey, UnityUtility.GetColorFromQuality(config.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", config.IconAtlas, config.IconName, Vector2.zero);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", config.Quality, true);

        LocalicationConfig att_config = UnityUtility.GetBaseAttributeDesc(config.BasicAttribute);

        // With no base-attribute description, the attribute label is set to a single space.
        if (att_config == null)
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }
        else
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", att_config.cn + " " + config.BasicValue.ToString());
        }
        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
    }

    void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
        // The slot is remembered even if the check below fails, and the next click overwrites it.
        m_currentMysteryStoreItemSlot = slot;
        int personPrice = m_currentMysteryStoreItemSlot.m_iPrice;
        // The check uses the locally held score. If the score is short, an alert is shown and no
        // request is sent.
        if (Singleton<ArcadeMG>.Ins._ArcadeData.score < personPrice)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100040), null, null);
            return;
        }

        TemplateIdx_Request bapc_req = new TemplateIdx_Request();
        bapc_req.templateidx = m_currentMysteryStoreItemSlot.m_ArcadeShopListConfig.ID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_PROGRD_SHOPITEM, bapc_req);
    }

    void OnRefreshBtnClick(GameObject obj)
    {
        // The refresh price checked here is the costToken last computed by refreshCostValue.
        if (Singleton<ArcadeMG>.Ins._ArcadeData.score < costToken)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100040), null, null);
            return;
        }

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_PROGRD_SHOP, null);
    }

    #endregion

    void OncloseBtnClick(GameObject obj)
    {
        
        // Destroying the panel runs OnDestroy, which unregisters the protocol handlers.
        GameObject.Destroy(this.gameObject);
    }

    void UpdateRefreshCdTime()
    {

        // Nothing happens without mystery shop data, or while an automatic refresh request is
        // already pending.
        if (Singleton<DataCenter>.Ins.m_MshopData == null || hasRefresh)
        {
            return;
        }

        // The refresh deadline is autoupts plus CdTime seconds, converted to a DateTime. Once it
        // has passed, the label shows zeros and a single refresh request is sent.
        if(DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && !hasRefresh)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_PROGRD_SHOP, null);
            hasRefresh = true;
            return;
        }

        TimeSpan timeLeft = (UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - DateTime.Now);
            // If the time left is at least the full cooldown, the hours and minutes come from
            // CdTime and only the seconds come from timeLeft.
            if (timeLeft >= TimeSpan.FromSeconds(CdTime))
            {
                if (TimeCdLaber != null)
                {
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"),
                    (TimeSpan.FromSeconds(CdTime).Days * 24 + TimeSpan.FromSeconds(CdTime).Hours).ToString(),
                    TimeSpan.FromSeconds(CdTime).Minutes.ToString(),
                    timeLeft.Seconds.ToString());
                }
            }
            else
            {
                if (timeLeft < TimeSpan.Zero)
                {
                    if (TimeCdLaber != null)
                    {
                        TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
                    }
                }
                else
                {
                    if(TimeCdLaber != null)
                    {
                        // Hours include whole days. For example, 1 day, 2 hours, 5 minutes and 9
                        // seconds left shows 26, 5 and 9.
                        TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (timeLeft.Days * 24 + timeLeft.Hours).ToString(), timeLeft.Minutes.ToString(), timeLeft.Seconds.ToString());
                    }
                }
            }

    }
    


    void Update()
    {
    }
    #endregion
}
