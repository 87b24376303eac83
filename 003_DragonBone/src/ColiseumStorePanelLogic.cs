/*
 * Runs the coliseum shop window: it lists every entry of the Juedou shop table in a scrolling
 * grid, four per row, buys items and pays for manual restocks through main-server requests. Start
 * wires the buttons, registers three protocol handlers that OnDestroy removes, and asks the server
 * for shop data. The load reply sets the refresh count and stores the shop data in DataCenter
 * before the grid is redrawn. A purchase remembers the clicked slot so the buy reply can charge
 * its price and update it. A restock reply charges the current cost and raises the count that
 * prices the next restock.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Net;

public class ColiseumStorePanelLogic : DataUpdatePanel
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
	
	
	
	private UIDraggablePanelEx m_DraggablePanel;
	private MysteryStoreItemSlot m_currentMysteryStoreItemSlot;
	/// <summary>
	/// Items per grid row. It sets the row count in UpdateAllItems and the ItemColumn1..4 children
	/// filled for each row.
	/// </summary>
	private int c_ItemColumns = 4;
	
	/// <summary>
	/// Restocks bought so far. It is loaded from the server's juedou_upcount and raised after each
	/// manual restock reply, and it drives the cost in refreshCostValue.
	/// </summary>
	private int currentRefreshTimes = 0;
    /// <summary>
    /// Keys of the Juedou shop table in enumeration order; position j in this list is the j-th cell
    /// of the grid.
    /// </summary>
    List<int> shopIdList = new List<int>();
	
	/// <summary>
	/// Restock cost settings read by refreshShopSetting: starting cost, cap and per-refresh
	/// increase.
	/// </summary>
	int ColiseumShopInitial=0;
    int ColiseumShopPeak=0;
    int ColiseumShopStep=0;
    /// <summary>
    /// Cost of the next manual restock, recomputed in refreshCostValue. The refresh button checks
    /// it and the restock reply deducts it.
    /// </summary>
    int costToken = 0;
    /// <summary>
    /// Item config ID of the currency shown in HonoursLaber and spent on restocks.
    /// </summary>
    int shopCurrencyType=120603004;
	
	/// <summary>
	/// Auto-refresh cooldown in seconds from the MysteryShopRefreshTime setting, used by
	/// UpdateRefreshCdTime.
	/// </summary>
	int CdTime;
	/// <summary>
	/// Set once an auto-refresh request has been sent, so UpdateRefreshCdTime does not send
	/// another; OnAutoRefreshMShop clears it.
	/// </summary>
	bool hasRefresh = false;
    // Use this for initialization
    void Start()
	{
		// Cost settings are read before the load request goes out, so the reply can price the
		// restock.
		refreshShopSetting();
		LabelTextInit();
        shopIdList.Clear();
        foreach (int iKey in Singleton<ConfigMG>.Ins.m_JuedouShopTable.GetConfig().Keys)
        {
            shopIdList.Add(iKey);
        }
		
		UIEventListener.Get(closeBtn).onClick = OncloseBtnClick;
		UIEventListener.Get(RefreshBtn).onClick = OnRefreshBtnClick;
		
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_ARENASHOP, OnLoadColiseumShopSrvResponse);
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_BUY_JUEDOU_SHOPITEM, OnBuyColieumShopItemSuccess);
		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_MANUALUP_JUEDOU_SHOP, OnManualRefreshMShop);
		m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
	
		m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeStoreItemArea");
		
        // Three row objects are created and handed to the draggable panel, which fills rows by
        // data index through ScrollItemDataChange.
        for (int i = 0; i < 3; ++i)
        {
            GameObject PrefabObject = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab);
            m_DraggablePanel.AddChildGameObject(PrefabObject);
            //商品信息面板数据刷新回调
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

		// Request the shop state; OnLoadColiseumShopSrvResponse handles the reply and draws the
		// grid.
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_ARENASHOP);
		
		CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
		
		TimeCdLaber.text = Localization.instance.Get("JueDouShop_001");
		
		refreshHonours();
		// Register refreshHonours with the base panel's data-update hook so the currency count
		// follows later changes.
		AddDataUpdateFunc(refreshHonours,gameObject);
    }

	void refreshShopSetting()
	{
		ColiseumShopInitial = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("JueDouShopInitial").Value;
        ColiseumShopPeak = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("JueDouShopPeak").Value;
        ColiseumShopStep = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("JueDouShopStep").Value;
	}
	
	void refreshCostValue()
	{
        // Cost grows linearly with refreshes and is capped. With initial 10, step 5 and peak 20,
        // refresh counts 0, 1, 2 and 3 cost 10, 15, 20 and 20.
        costToken = Mathf.Min(ColiseumShopInitial + ColiseumShopStep * currentRefreshTimes, ColiseumShopPeak);

		CostLaber.text = string.Format(Localization.instance.Get("JueDouShop_002"), costToken.ToString());
	}
	
	void LabelTextInit()
	{
		RefreshBtnLabel.text = Localization.instance.Get("prefabs_20_01");
		TitleLabel.text = Localization.instance.Get("ItemJump_0115");
	}
	
	void OnDestroy()
    {
        // Removes exactly the three handlers Start added, so replies arriving after the panel is
        // destroyed no longer reach it.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_ARENASHOP, OnLoadColiseumShopSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_BUY_JUEDOU_SHOPITEM, OnBuyColieumShopItemSuccess);
		EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_MANUALUP_JUEDOU_SHOP, OnManualRefreshMShop);
    }
	
	void OnLoadColiseumShopSrvResponse(object _Obj)
	{
		// The first event value is the status; any non-zero status is logged and leaves the shop
		// untouched.
		ushort status = (ushort)EventData.First(_Obj);
		if (status != 0)
		{
			Debug.LogError("on CP_LOAD_ARENASHOP_Handler server return error: " + status);
			return;
		}

 		byte[] data  = (byte[])EventData.Second( _Obj );
		AshopData paramData = ProtoBuf.SerializerFunc.Deserialize<AshopData>(data);
		currentRefreshTimes = paramData.juedou_upcount;
		Singleton<DataCenter>.Ins.m_AshopData = paramData;
		
		RefreshStoreItemList();
	}
	
	void OnBuyColieumShopItemSuccess(object _Obj)
	{
		ushort status = (ushort)EventData.First(_Obj);
		if (status != 0)
		{
			Debug.LogError("on CP_BUY_ARENASHOPITEM server return error: " + status);
			return;
		}
		// The second payload is the granted item list. The third is the request echoed back, and
		// its templateidx identifies the bought shop entry.
		byte[] data  = (byte[])EventData.Second( _Obj );
		
		byte[] args2 = (byte[])EventData.Third( _Obj );
		TemplateIdx_Request finish_data = ProtoBuf.SerializerFunc.Deserialize<TemplateIdx_Request>(args2);
		ItemList_Response paramData =  ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(data);
		// Granted items are broadcast as server-confirmed additions.
		Singleton<NotificationMG>.Ins.Broadcast<ItemList_Response>(AllEvent.Items_Add_With_Srv, paramData);
		
		// The slot is the one stored by OnBuyItemClick; without it, the price deduction and slot
		// update are skipped.
		if(m_currentMysteryStoreItemSlot == null)
			return;
			
		// Deduct the slot's price locally, in the slot's own currency.
		Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_coliseumShopListConfig.CurrencyType,m_currentMysteryStoreItemSlot.m_iPrice);
		
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012), null, null);
		
		// Record the purchase in the cached shop data as an entry with the bought ID. Then run
		// SetItemID again on the slot with its current price and config.
		AshopItem modifyItem = new AshopItem();
		modifyItem.shoptid = finish_data.templateidx;
		Singleton<DataCenter>.Ins.m_AshopData.list.Add(modifyItem);
		
		m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_coliseumShopListConfig);
		
	}
	
	void OnAutoRefreshMShop(object _Obj)
	{
		ushort status = (ushort)EventData.First(_Obj);
		if (status != 0)
		{
			Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + status);
			return;
		}
		byte[] data  = (byte[])EventData.Second( _Obj );
		AshopData paramData = ProtoBuf.SerializerFunc.Deserialize<AshopData>(data);
		Singleton<DataCenter>.Ins.m_AshopData = paramData;

		// Clearing the flag lets UpdateRefreshCdTime send the next auto-refresh request once the
		// new deadline passes.
		hasRefresh = false;
		
		RefreshStoreItemList();

	}
	
	void OnManualRefreshMShop(object _Obj)
	{
		ushort status = (ushort)EventData.First(_Obj);
		if (status != 0)
		{
			Debug.LogError("on CP_MANUALUP_ARENASHOP_Handler server return error: " + status);
			return;
		}
		byte[] data  = (byte[])EventData.Second( _Obj );
		AshopData paramData = ProtoBuf.SerializerFunc.Deserialize<AshopData>(data);
		Singleton<DataCenter>.Ins.m_AshopData = paramData;
		
        // Charge the cost computed before this restock, then raise the count, so
        // RefreshStoreItemList prices the next restock from the new count. Swapping the two steps
        // would charge the next, higher price.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(shopCurrencyType,costToken);

        currentRefreshTimes++;

		RefreshStoreItemList();
	}
	
	void refreshHonours()
	{
		HonoursLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(shopCurrencyType).ToString();
	}
	
	void RefreshStoreItemList()
	{
		// Cost label first, then the grid rows.
		refreshCostValue();
		UpdateAllItems();
	}

    void UpdateAllItems()
    {
        // 更新商品信息列表
		GameObject child = null;
        UnityUtility.ResetScrollListView(StoreItemNode, child);
        {
            if (m_DraggablePanel != null)
            {
                // Rows are rounded up: 10 entries with 4 columns give (10 + 3) / 4 = 3 rows.
                m_DraggablePanel.ItemMaxCount = (shopIdList.Count + (c_ItemColumns - 1)) / c_ItemColumns;

                // 刷新商品信息列表
                m_DraggablePanel.UpdateAllItems(true);
            }
        }
    }
	
	void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
	{
        // Row iDataIndex covers list positions iDataIndex*4 to iDataIndex*4+3. For example, row 2
        // fills ItemColumn1..4 from positions 8 to 11, and positions past the end of the list hide
        // their cell.
        int allIndex = iDataIndex * c_ItemColumns;
        for (int j = allIndex; j < allIndex + c_ItemColumns; ++j)
        {
            GameObject child = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + j - allIndex).ToString()).gameObject;
            if (j < shopIdList.Count)
			{
				child.SetActive(true);
				int iserial = shopIdList[j];
				// A key missing from the table logs an error and stops filling the rest of this
				// row.
				if (!Singleton<ConfigMG>.Ins.m_JuedouShopTable.GetConfig().ContainsKey(iserial))
				{
					DebugEx.Error("配置错误，请检查配置 HonourShopListTable Key" + iserial);
					return;
				}
				
				JuedouShopConfig currentMStoreitem = Singleton<ConfigMG>.Ins.m_JuedouShopTable.GetConfigByKey(iserial);
				SetStoreItem(child, currentMStoreitem);
			}
			else
			{
				child.SetActive(false);
			}
		}
	}
	
	void SetStoreItem(GameObject child, JuedouShopConfig it)
	{
		MysteryStoreItemSlot sslot = child.GetComponentInChildren<MysteryStoreItemSlot>();

		ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
		// Without an item config, the cell keeps whatever it showed before.
		if (itemConfig == null) return;
		int price = it.Price;

		GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
		UnityUtility.SetChildObjectValue(priceNode, "PriceCount", price.ToString());

        ItemConfig currencyConig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);
        // The price icon uses the currency item's icon at a fixed 28x28 size.
        UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", currencyConig.IconAtlas, currencyConig.IconName, new UnityEngine.Vector2(28, 28));

		UnityUtility.SetChildObjectValue(child, "ItemNum", it.ItemNum.ToString());

		// The slot gets the price and config for the buy flow, and OnBuyItemClick as its buy
		// callback.
		if (sslot != null)
		{
			sslot.SetItemID(price, it);
			sslot.m_OnBuyItemClickDele = OnBuyItemClick;
		}

		UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", itemConfig.NameKey,
																UnityUtility.GetColorFromQuality(itemConfig.Quality));
		UnityUtility.SetChildObjectImage(child, "ItemIcon", itemConfig.IconAtlas, itemConfig.IconName, Vector2.zero);
		UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", itemConfig.Quality, true);		
		
        LocalicationConfig stringConfig = UnityUtility.GetBaseAttributeDesc(itemConfig.BasicAttribute);
        // Items with no base-attribute description show a single space; the others show the
        // description text followed by the base value.
        if (stringConfig == null)
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }
        else
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", stringConfig.cn + " " + itemConfig.BasicValue.ToString());
        }

		UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
	}
	
	void OnBuyItemClick(MysteryStoreItemSlot slot)
    {
		m_currentMysteryStoreItemSlot = slot;
		int price = m_currentMysteryStoreItemSlot.m_iPrice;
		// A failed currency check for the item's price stops here, and no request is sent; the
		// stored slot stays set until the next click.
		if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.COLISEUM_ITEM, price, true, m_currentMysteryStoreItemSlot.m_coliseumShopListConfig.CurrencyType, null))
		{
			return;
		}
		TemplateIdx_Request paramData = new TemplateIdx_Request();
		// The server identifies the purchase by the shop config ID, and the reply echoes it back.
		paramData.templateidx = m_currentMysteryStoreItemSlot.m_coliseumShopListConfig.ID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_BUY_JUEDOU_SHOPITEM, paramData);
	}
	
	void OnRefreshBtnClick(GameObject obj)
	{
		// Checks the current costToken of the shop currency before asking for a restock;
		// OnManualRefreshMShop charges it on success.
		if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.COLISEUM_ITEM, costToken, true, shopCurrencyType, null))
		{
			return;
		}
		
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_MANUALUP_JUEDOU_SHOP);
	}
	
    void OncloseBtnClick(GameObject obj)
    {
		Destroy(this.gameObject);
    }
	void UpdateRefreshCdTime()
	{
		if(Singleton<DataCenter>.Ins.m_MshopData == null)
			return;
		
		if(hasRefresh)
		{
			return;
		}
		
		// The deadline is the last auto-refresh time, converted from an integer timestamp, plus
		// CdTime. Once it has passed, the label shows zeros and the request is sent once.
		if(System.DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime)&& !hasRefresh)
		{
			if (TimeCdLaber != null)
			{
				TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
			}
			
			BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_MANUALUP_EXPEDITION_SHOP);
			hasRefresh = true;
		}
		else
		{
			System.TimeSpan RefreshTime = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - System.DateTime.Now;
			
			// If the time left exceeds a full cooldown, the label shows the cooldown's hours and
			// minutes with the remaining seconds. For example, CdTime 7200 shows 2 hours and 0
			// minutes.
			if(RefreshTime >= System.TimeSpan.FromSeconds(CdTime))
			{
				if (TimeCdLaber != null)
				{
					TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (System.TimeSpan.FromSeconds(CdTime).Days * 24 + System.TimeSpan.FromSeconds(CdTime).Hours).ToString(), System.TimeSpan.FromSeconds(CdTime).Minutes.ToString(), RefreshTime.Seconds.ToString());
				}
			}
			else
			{
				// Negative time left shows zeros.
				if(RefreshTime < System.TimeSpan.Zero)
				{
					if (TimeCdLaber != null)
					{
						TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
					}
					return;
				}
				if (TimeCdLaber != null)
				{
					// Days fold into hours: 1 day and 2 hours left shows 26.
					TimeCdLaber.text = string.Format(Localization.instance.Get("MysteryShop_001"), (RefreshTime.Days * 24 + RefreshTime.Hours).ToString(), RefreshTime.Minutes.ToString(), RefreshTime.Seconds.ToString());
				}
			}
		}
	}
	// Update is called once per frame
	void Update()
	{
	}
}
