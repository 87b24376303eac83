/*
 * Runs the mystery store panel. On Start it binds the buttons, registers handlers for four server
 * protocols and asks the server for the store's contents. Each successful reply stores the decoded
 * shop data in the DataCenter singleton and rebuilds the visible list. That list keeps only the
 * items whose configured show type matches the selected category, laid out four per row across
 * three recycled row objects. Buying and manual refresh are requested from click handlers and
 * finished in their reply handlers. Update counts down to the next automatic refresh and requests
 * it once the deadline passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MysteryStorePanelLogic : MonoBehaviour
{
    /// 关闭按钮
    public GameObject closeBtn;
    /// 神秘商店刷新按钮
    public GameObject RefreshBtn;
    /// 刷新按钮 文字
    public UILabel RefreshLabel;
    /// 挂车商品物品栏
    public GameObject StoreItemNode;
    /// 刷新花费金额
    public UILabel CostLaber;
    /// 自动刷新 倒数时间
    public UILabel TimeCdLaber;
    /// 侍从碎片
    public UICheckbox HeroDebrisBtn;
    /// 图纸装备
    public UICheckbox DrawingEquipmentBtn;
    /// 进阶材料
    public UICheckbox AdvancedMaterialsBtn;
    /// 彩宝
    public UICheckbox GoldenGemBtn;
    /// 其他道具
    public UICheckbox OtherPropsBtn;
    /// title
    public UILabel TitleLabel;
    /// ScrollView预制
    GameObject m_StoreItemPrefab;
    /// the draggable panel
    UIDraggablePanelEx m_DraggablePanel;
    ///通常一行数量
    int c_ItemColumns = 4;
    /// 物品项，代表点中购买的物品
    MysteryStoreItemSlot m_currentMysteryStoreItemSlot;
    /// 当前分类内容
    Categories m_currentCategories = Categories.HeroDebris; 
    /// 商品列表
    List<Cmd.MshopItem> currentCategoriesList;
    /// 刷新花费
    int costToken;
    /// 刷新cd
    int CdTime;

    /// <summary>
    /// Set once an automatic refresh request has been sent, which makes UpdateRefreshCdTime return
    /// at once. Only a successful automatic refresh reply clears it, so at most one such request is
    /// outstanding.
    /// </summary>
    bool hasRefresh;

	/// <summary>
	/// Protocol handlers are registered and the row objects created before the load request goes
	/// out. The same handlers are removed in OnDestroy.
	/// </summary>
	void Start ()
    {
        RefreshLabel.text = Localization.instance.Get("prefabs_104_01");
        HeroDebrisBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_001");
        DrawingEquipmentBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_002");
        AdvancedMaterialsBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_003");
        GoldenGemBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_004");
        OtherPropsBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("Shop_005");
        TitleLabel.text = Localization.instance.Get("prefabs_66_10");
        UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
        UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_MSHOP, OnLoadMShopSrvResponse);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_BUY_MSHOPITEM, OnBuyMShopItemSuccess);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_AUTOUP_MSHOP, OnAutoRefreshMShop);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_MANUALUP_MSHOP, OnManualRefreshMShop);

        // init draggable panel
        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/MysteryStore/MysteryStoreItemArea");
   
        // Only three row objects are built; the draggable panel recycles them while scrolling and
        // calls ScrollItemDataChange to fill one with the data row it now shows. The callback is
        // set on each pass, to the same method each time.
        for (int i = 0; i < 3; i++)
        {
            GameObject NewItemObj = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab);
            m_DraggablePanel.AddChildGameObject(NewItemObj);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        // The reply arrives in OnLoadMShopSrvResponse; until then the countdown reads whatever
        // DataCenter already holds, and does nothing if that is null.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_MSHOP, null);
        // CdTime is used as seconds: it is added to the server timestamp and passed to
        // TimeSpan.FromSeconds. costToken is the token price of a manual refresh and is shown in
        // CostLaber.
        CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
        costToken = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshToken").Value;
        CostLaber.text = string.Format(Localization.instance.Get("MysteryShop_002"), costToken.ToString());
        // enable update service
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.MysteryStore,
                EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    /// <summary>
    /// Unregisters the four protocol handlers added in Start so later replies are not routed to
    /// this destroyed panel, and posts the matching disable event.
    /// </summary>
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_MSHOP, OnLoadMShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_BUY_MSHOPITEM, OnBuyMShopItemSuccess);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_AUTOUP_MSHOP, OnAutoRefreshMShop);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_MANUALUP_MSHOP, OnManualRefreshMShop);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.MysteryStore, null, EventHandleType.InUpdate);
    }

    #region 服务器回包

    //有效的通信之后，实际加载并更新UI
    void OnLoadMShopSrvResponse(object _Obj)
    {
        // Every reply handler reads the same pair. First is the error code, and any non-zero value
        // logs and leaves data and UI unchanged. Second is the protobuf payload.
        ushort errorCode = (UInt16)EventData.First(_Obj);
        if (errorCode != 0)
        {
            Debug.LogError("on CP_LOAD_MSHOP_Handler server return error: " + errorCode.ToString());
            return;
        }
        byte[] ProtoData = (byte[])EventData.Second(_Obj);
        Cmd.MshopData _Data = ProtoBuf.SerializerFunc.Deserialize<Cmd.MshopData>(ProtoData);
        // RefreshStoreItemList and the countdown both read this DataCenter field, so it is stored
        // before the rebuild.
        Singleton<DataCenter>.Ins.m_MshopData = _Data;
        RefreshStoreItemList();
    }
    void OnBuyMShopItemSuccess(object _Obj)
    {
        ushort errorCode = (UInt16)EventData.First(_Obj);
        if (errorCode != 0)
        {
            Debug.LogError("on CP_BUY_MSHOPITEM_Handler server return error: " + errorCode.ToString());
            return;
        }
        byte[] ProtoData = (byte[])EventData.Second(_Obj);
        Cmd.ItemList_Response data = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(ProtoData);

        // Bag contents are updated from the server's item list even when no slot is recorded as
        // the one being bought.
        Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Items_Add_With_Srv,data);//更新到背包信息
        // m_currentMysteryStoreItemSlot is set in OnBuyItemClick just before the request. When
        // present, its currency type and price drive the local deduction, the success popup and
        // the slot update below.
        if (m_currentMysteryStoreItemSlot == null)
        {
            return;
        }

        // 购买成功后，优先根据配置扣除金钱，保证操作一致性
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_MysteryShopListConfig.CurrencyType,m_currentMysteryStoreItemSlot.m_iPrice);

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012));//购买成功

        // isbuy is set to 2 locally and the slot is redrawn with its own item, price and config,
        // so its display follows the new value without reloading the store.
        m_currentMysteryStoreItemSlot.m_Item.isbuy = 2;
        m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_Item , m_currentMysteryStoreItemSlot.m_iPrice , m_currentMysteryStoreItemSlot.m_MysteryShopListConfig);
    }

    /// <summary>
    /// 自动换货
    /// </summary>
    /// <param name="_Obj"></param>
    void OnAutoRefreshMShop(object _Obj)
    {
        ushort errorCode = (UInt16)EventData.First(_Obj);
        if (errorCode != 0)
        {
            Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + errorCode.ToString());
            return;
        }
        byte[] ProtoData = (byte[])EventData.Second(_Obj);
        Cmd.MshopData _Data = ProtoBuf.SerializerFunc.Deserialize<Cmd.MshopData>(ProtoData);
        // Clearing hasRefresh just after this lets the countdown run again against the new
        // autoupts timestamp.
        Singleton<DataCenter>.Ins.m_MshopData = _Data;
        //这次自动换货成功，cd
        hasRefresh = false;
        RefreshStoreItemList();
    }


    /// <summary>
    /// 手动换货
    /// </summary>
    /// <param name="_Obj"></param>
    void OnManualRefreshMShop(object _Obj)
    {
        ushort errorCode = (UInt16) EventData.First(_Obj);
        if (errorCode != 0)
        {
            Debug.LogError("on CP_MANUALUP_MSHOP_Handler server return error: " + errorCode.ToString());
            return;
        }
        byte[] ProtoData = (byte[]) EventData.Second(_Obj);
        Cmd.MshopData _Data = ProtoBuf.SerializerFunc.Deserialize<Cmd.MshopData>(ProtoData);
        // The refresh cost is broadcast as a token change of minus costToken only after the server
        // accepts; OnRefreshBtnClick itself only checks the balance.
        Singleton<DataCenter>.Ins.m_MshopData = _Data;
        // 刷新成功后扣除刷新花费
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -costToken);//仓库变化扣钱
        RefreshStoreItemList();
    }
    #endregion

    /// <summary>
    /// Requires m_MshopData to be set, since the filter iterates its list. The filtered list is
    /// rebuilt first because UpdateAllItems sizes the panel from it.
    /// </summary>
    void RefreshStoreItemList()
    {
        //刷新当前分类中的商品
        currentCategoriesList = currentCategoriesMshopData();
        //刷新显示
        UpdateAllItems();
    }

    /// <summary>
    /// update the container items
    /// </summary>
    void UpdateAllItems()
    {
        GameObject idrag_drop = null;
        // The scroll list under StoreItemNode is reset before the row count changes, with no
        // drag-drop object passed.
        UnityUtility.ResetScrollListView(StoreItemNode, idrag_drop);
        if (m_DraggablePanel != null)
        {
            // Row count is a ceiling division: 9 items give (9 + 3) / 4 = 3 rows, 8 give 2, and an
            // empty category gives 0.
            m_DraggablePanel.ItemMaxCount = (currentCategoriesList.Count + c_ItemColumns - 1) / c_ItemColumns;
            m_DraggablePanel.UpdateAllItems();
        }
    }
    /// <summary>
    /// 将要显示的物品排列
    /// </summary>
    /// <param name="go"></param>
    /// <param name="iObjectIndex"></param>
    /// <param name="iDataIndex"></param>
    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // iDataIndex is a row number, so row 2 covers list indices 8 to 11 and maps them to
        // children ItemColumn1 to ItemColumn4 under Offset.
        int begin = iDataIndex * c_ItemColumns;
        for (int i = begin; i < begin + c_ItemColumns; i++)
        {
            GameObject storeItem = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + i - begin)).gameObject;
            // Columns past the end of the filtered list are hidden; with 9 items the last row
            // shows only ItemColumn1.
            if (i < currentCategoriesList.Count)//处理底多余的显示栏位
            {
                storeItem.SetActive(true);
                //填充物品信息
                //每个item的描述，每一个都是从  MysteryShopListID 查表，MysteryShopListTable
                int MysteryShopListID = (currentCategoriesList[i].itemtid % 10000000) + 520000000;

                // A missing key logs and returns, so the remaining columns of this row are not
                // touched.
                if (!Singleton<ConfigMG>.Ins.m_MysteryShopListTable.GetConfig().ContainsKey(MysteryShopListID))
                {
                    DebugEx.Error("配置错误，请检查配置 MysteryShopListTable Key" + MysteryShopListID);
                    return;
                }

                MysteryShopListConfig curConfig = Singleton<ConfigMG>.Ins.m_MysteryShopListTable.GetConfigByKey(MysteryShopListID);


                SetStoreItem(storeItem, curConfig, currentCategoriesList[i]);
            }
            else//底多余的栏位 就隐藏了
            {
                //设置为隐藏
                storeItem.SetActive(false);
            }
        }
    }


    /// <summary>
    /// 绑定事件
    /// </summary>
    void SetStoreItem(GameObject child, MysteryShopListConfig it, Cmd.MshopItem item)
    {
        // itemSlot may be null; the labels and icons are still set, and only the purchase binding
        // is skipped.
        MysteryStoreItemSlot itemSlot = child.GetComponentInChildren<MysteryStoreItemSlot>();

        ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
 
        // With no item config the whole cell is left as it was, including price and slot.
        if(itemconfig == null)
        {
            return;
        }

        // The shown and charged price is the per-unit config price times the stack size: Price 50
        // and num 3 give 150. This total is what the slot stores as m_iPrice and what a purchase
        // deducts.
        int price = it.Price * item.num;

        //设置价格的显示 ： 数字加 一个图标
        GameObject Price = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(Price, "PriceCount", price.ToString());

        ItemConfig moneyItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);

        // The currency icon comes from the item table entry for CurrencyType, drawn at 28 by 28.
        UnityUtility.SetChildObjectImage(Price, "MoneyIcon", moneyItemConfig.IconAtlas, moneyItemConfig.IconName, new Vector2(28, 28));

        UnityUtility.SetChildObjectValue(child, "ItemNum",  item.num.ToString());

        //插入商品信息
        if (itemSlot != null)
        {
            itemSlot.SetItemID(item, price, it);
            // The delegate is reassigned on every fill, since rows are recycled and a slot may now
            // hold a different item.
            itemSlot.m_OnBuyItemClickDele = OnBuyItemClick;
        }

        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel",itemconfig.NameKey, UnityUtility.GetColorFromQuality(itemconfig.Quality));

        UnityUtility.SetChildObjectImage(child, "ItemIcon", itemconfig.IconAtlas, itemconfig.IconName);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", itemconfig.Quality, true);



        //设置属性
        LocalicationConfig attribText = UnityUtility.GetBaseAttributeDesc(itemconfig.BasicAttribute);
        // Without an attribute description the label gets a single space; otherwise it shows the
        // description's cn text and BasicValue joined by a space.
        if (attribText == null)
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }
        else
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", attribText.cn + " " + itemconfig.BasicValue.ToString());
        }

        //为了新手引导而添加的一个东西，本来是要做遮罩，结果无法遮罩出来一个东西，所以就只能变化亮度了
        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
    }

    /// <summary>
    /// Records the clicked slot before sending so OnBuyMShopItemSuccess knows which slot to charge
    /// and redraw. The request carries only the item's shoptid.
    /// </summary>
    void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
        m_currentMysteryStoreItemSlot = slot;
        int price = m_currentMysteryStoreItemSlot.m_iPrice;
        int MysteryShopListID = (m_currentMysteryStoreItemSlot.m_ItemID % 10000000) + 520000000;

        MysteryShopListConfig curConfig = Singleton<ConfigMG>.Ins.m_MysteryShopListTable.GetConfigByKey(MysteryShopListID);
        // The check uses the slot's total price in the config's currency. If it fails nothing is
        // sent, though the slot stays recorded.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, price, true,curConfig.CurrencyType))
        {
            return;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_MSHOPITEM, m_currentMysteryStoreItemSlot.m_Item.shoptid);
    }


    /// <summary>
    /// 手动刷新按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnRefreshBtnClick(GameObject obj)
    {
        //检查资源
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, costToken, true))
        {
            return;
        }
        // No tokens are taken here; the deduction is broadcast in OnManualRefreshMShop once the
        // server accepts.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_MANUALUP_MSHOP, null);
    }


    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="obj"></param>
    void OncloseBtnClick(GameObject obj)
    {
        // Destroying the panel triggers OnDestroy, which removes the protocol handlers.
        Destroy(gameObject);
    }

    // 显示cd中刷新时间
    void UpdateRefreshCdTime()
    {
        // Nothing is shown until shop data exists, and nothing is done while an automatic refresh
        // request is pending.
        if(Singleton<DataCenter>.Ins.m_MshopData == null||hasRefresh)
        {
            return;
        }
        // The deadline is autoupts plus CdTime seconds, converted by ConvertIntDateTime and
        // compared with local time. Once it is reached, the label shows zeros and one automatic
        // refresh request is sent.
        if (DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && hasRefresh == false)
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
            }
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_AUTOUP_MSHOP, null);
            hasRefresh = true;
            return;
        }
    
        TimeSpan timer = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - DateTime.Now;
        // If a full period or more remains, the hours and minutes of CdTime itself are shown with
        // the seconds of the real remainder.
        if (timer >= TimeSpan.FromSeconds(CdTime))
        {
            if (TimeCdLaber != null)
            {
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (TimeSpan.FromSeconds(CdTime).Days*24+TimeSpan.FromSeconds(CdTime).Hours).ToString(), TimeSpan.FromSeconds(CdTime).Minutes.ToString(), timer.Seconds.ToString());
            }
        }
        else
        {
            if (timer < TimeSpan.Zero)
            {
                if (TimeCdLaber != null)
                {
                    TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
                }
                return;
            }
            if (TimeCdLaber != null )
            {
                // Hours include whole days: a remainder of 1 day 2 h 5 min 9 s shows as 26, 5 and
                // 9.
                TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (timer.Days * 24 + timer.Hours).ToString(), timer.Minutes.ToString(), timer.Seconds.ToString());
            }
        }
    }

	void Update () 
    {
	    // Runs the countdown check every frame.
	    UpdateRefreshCdTime();
	}

    /// <summary>
    /// 根据分类摘选出数据中对应的物品
    /// </summary>
    /// <returns></returns>
    List<Cmd.MshopItem> currentCategoriesMshopData()
    {
        // Keeps list order and keeps an entry when its MysteryShopTable ShowType equals the
        // selected category's integer value. Returns a new list, which is empty if nothing
        // matches.
        List<Cmd.MshopItem> newList = new List<Cmd.MshopItem>();
        foreach(var it in Singleton<DataCenter>.Ins.m_MshopData.list)
        {
            MysteryShopConfig curMysteryShopConfig = Singleton<ConfigMG>.Ins.m_MysteryShopTable.GetConfigByKey(it.shoptid);
            if (curMysteryShopConfig.ShowType == (int)m_currentCategories)
            {
                newList.Add(it);
            }
        }
        return newList;
    }
    /// <summary>
    ///  用于绑定侍从碎片按钮
    /// </summary>
    void onHeroDebrisActive(bool isActive)
    {
        // Only switching to a different category rebuilds here; reselecting HeroDebris does
        // nothing.
        if (isActive && m_currentCategories != Categories.HeroDebris)
        {
            m_currentCategories = Categories.HeroDebris;

            RefreshStoreItemList();
        }
    }
    /// <summary>
    /// 用于绑定图纸装备按钮
    /// </summary>
    void onDrawingEquipmentActive(bool isActive)
    {
        // Each of these category handlers acts only when its checkbox becomes active. It sets the
        // category and rebuilds from the stored shop data without asking the server.
        if (isActive)
        {
            m_currentCategories = Categories.DrawingEquipment;

            RefreshStoreItemList();
        }

    }
    /// <summary>
    /// 用与进阶材料按钮
    /// </summary>
    void onAdvancedMaterialsActive(bool isActive)
    {
        if (isActive)
        {
            m_currentCategories = Categories.AdvancedMaterials;

            RefreshStoreItemList();
        }

    }
    /// <summary>
    /// 彩宝按钮
    /// </summary>
    void onGoldenGemActive(bool isActive)
    {
        if (isActive)
        {
            m_currentCategories = Categories.GoldenGem;

            RefreshStoreItemList();
        }

    }
    /// <summary>
    /// 其他道具按钮
    /// </summary>
    void onOtherPropsActive(bool isActive)
    {
        if (isActive)
        {
            m_currentCategories = Categories.OtherProps;

            RefreshStoreItemList();
        }

    }
}
