/*
 * Runs an exchange shop panel. On Start it lists every key of the honour shop config table, builds
 * three reusable scroll rows of four item cells, and asks the server for the shop state. Server
 * responses for load, purchase and manual refresh replace or update
 * Singleton<DataCenter>.Ins.m_AshopData, then redraw the grid and the refresh cost. A purchase
 * starts in OnBuyItemClick, which remembers the clicked slot in m_currentMysteryStoreItemSlot; the
 * purchase response later reads that slot to deduct the price locally. Protocol handlers are
 * registered in Start and removed in OnDestroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;
using log4net;
using Net;

public class ChallengeStorePanelLogic : DataUpdatePanel {
	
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
	/// Price of the next manual refresh. RefreshStoreItemList recomputes it, OnRefreshBtnClick
	/// checks it and OnManualRefreshMShop deducts it.
	/// </summary>
	private int costToken;
	private int CdTime;
	/// <summary>
	/// Set once UpdateRefreshCdTime has sent its automatic refresh request, so the request is not
	/// sent again on every call; OnAutoRefreshMShop clears it.
	/// </summary>
	private bool hasRefresh;
	/// <summary>
	/// Cells per scroll row. The row prefab needs children ItemColumn1 to ItemColumn4 under Offset.
	/// </summary>
	private int c_ItemColumns = 4;
	/// <summary>
	/// Honour shop config keys in table enumeration order; grid cell i shows shopIdList[i].
	/// </summary>
	private List<int> shopIdList = new List<int>();


	// Use this for initialization
	void Start () {
		LabelTextInit();
		
		shopIdList.Clear();
		foreach (var i in Singleton<ConfigMG>.Ins.m_HonourShopListTable.GetConfig().Keys) {
			shopIdList.Add(i);
		}
		UIEventListener.Get (closeBtn).onClick = OncloseBtnClick;
		UIEventListener.Get (RefreshBtn).onClick = OnRefreshBtnClick;
		
		// The handlers are added before the load request below is sent, so the response to that
		// request finds its handler.
		EventMG.ProtocolEvent.AddFunc (NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
		EventMG.ProtocolEvent.AddFunc (NetProtocol.CP_BUY_ARENASHOPITEM , OnBuyArenaShopItemSuccess);
		EventMG.ProtocolEvent.AddFunc (NetProtocol.CP_MANUALUP_ARENASHOP, OnManualRefreshMShop);
		
		// Init Mystery Shop Items
        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();
        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeStoreItemArea");
        // Only three row objects are created. The draggable panel reuses them and calls
        // ScrollItemDataChange to refill a row with whatever data index it scrolls into view.
        for (int i = 0; i < 3; i++) {
            GameObject child = NGUITools.AddChild(StoreItemNode, m_StoreItemPrefab, true);
            m_DraggablePanel.AddChildGameObject(child);
			
            m_DraggablePanel.SetItemDataUpdate(new UIDraggablePanelExItemDataUpdateDelegate(ScrollItemDataChange));
        }
		
		// Request Mystery Shop Load
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ARENASHOP, null);
		
		CdTime = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("MysteryShopRefreshTime").Value;
		TimeCdLaber.text = Localization.instance.Get("HonourShop_001");

		refreshHonours ();
		// Draws the current count at once, then passes refreshHonours with this object to the
		// inherited data-update registration so the label can follow later changes.
		AddDataUpdateFunc (refreshHonours, gameObject);
	}

	void LabelTextInit () {
		RefreshBtnLabel.text = Localization.instance.Get("prefabs_20_01");
		TitleLabel.text = Localization.instance.Get("ItemJump_0117");
	}
	
	void OnDestroy () {
		EventMG.ProtocolEvent.DelFunc (NetProtocol.CP_LOAD_ARENASHOP, OnLoadChanllengeShopSrvResponse);
		EventMG.ProtocolEvent.DelFunc (NetProtocol.CP_BUY_ARENASHOPITEM , OnBuyArenaShopItemSuccess);
		EventMG.ProtocolEvent.DelFunc (NetProtocol.CP_MANUALUP_ARENASHOP, OnManualRefreshMShop);
	}
	
	void OnLoadChanllengeShopSrvResponse(object _Obj)
	{
		// The first payload is the server result code. Any nonzero code is logged and the stored
		// shop data stays as it was.
		ushort code = (ushort)EventData.First(_Obj);
		if (code != (ushort)0)
		{
			Debug.LogError("on CP_LOAD_ARENASHOP_Handler server return error: " + code);
			return;
		}

		byte[] itemData = (byte[])EventData.Second (_Obj);
		AshopData data = ProtoBuf.SerializerFunc.Deserialize<Cmd.AshopData>(itemData);
		
		// Replaces the shared shop data wholesale, then redraws the cells and recomputes the
		// refresh cost from its upcount.
		Singleton<DataCenter>.Ins.m_AshopData = data;
		
		RefreshStoreItemList();
	}
	
	void OnBuyArenaShopItemSuccess(object _Obj)
	{
		ushort code = (ushort)EventData.First(_Obj);
		if (code != (ushort)0)
		{
			Debug.LogError("on CP_BUY_ARENASHOPITEM server return error: " + code);
			return;
		}
		
		byte[] SrvData = (byte[])EventData.Second(_Obj);
		// The third payload is decoded as the purchase request, so the bought shop template ID can
		// be recorded below.
		byte[] reqData = (byte[])EventData.Third(_Obj);
		TemplateIdx_Request reqmsg  = ProtoBuf.SerializerFunc.Deserialize<Cmd.TemplateIdx_Request>(reqData);
		
		ItemList_Response _ItemListResponse = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(SrvData);
		// The granted items are broadcast before the slot check, so they are added even when no
		// slot was remembered.
		Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Items_Add_With_Srv, _ItemListResponse);
		
		// Client itemothers logic
		if(m_currentMysteryStoreItemSlot == null) return;
		// Deducts the price locally, in the currency configured for the bought entry, so the local
		// item count reflects the spend.
		Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_currentMysteryStoreItemSlot.m_challengeShopListConfig.CurrencyType, m_currentMysteryStoreItemSlot.m_iPrice);
		// Pop a message box for notification
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, 
			new CombatEventData(210100012), null, null);
		
		// Records the purchase in the shared list as an entry with only shoptid set. The slot then
		// gets its own price and config again, so it redraws from the updated data.
		AshopItem item = new AshopItem();
		item.shoptid = reqmsg.templateidx;
		Singleton<DataCenter>.Ins.m_AshopData.list.Add(item);
		m_currentMysteryStoreItemSlot.SetItemID(m_currentMysteryStoreItemSlot.m_iPrice, m_currentMysteryStoreItemSlot.m_challengeShopListConfig);
	}
	
	/// <summary>
	/// Decodes like the load handler, but also clears hasRefresh so the countdown can trigger
	/// another automatic refresh.
	/// </summary>
	void OnAutoRefreshMShop(object _Obj)
	{
		ushort code = (ushort)EventData.First(_Obj);
		if (code != (ushort)0)
		{
			Debug.LogError("on CP_AUTOUP_MSHOP_Handler server return error: " + code);
			return;
		}
		
		byte[] itemData = (byte[])EventData.Second (_Obj);
		AshopData data = ProtoBuf.SerializerFunc.Deserialize<Cmd.AshopData>(itemData);
		
		Singleton<DataCenter>.Ins.m_AshopData = data;
		
		hasRefresh = false;
		
		RefreshStoreItemList();
	}
	
	void OnManualRefreshMShop(object _Obj)
	{
		ushort code = (ushort)EventData.First(_Obj);
		if (code != (ushort)0)
		{
			Debug.LogError("on CP_MANUALUP_ARENASHOP_Handler server return error: " + code);
			return;
		}
		
		byte[] itemData = (byte[])EventData.Second (_Obj);
		AshopData data = ProtoBuf.SerializerFunc.Deserialize<Cmd.AshopData>(itemData);
		
		Singleton<DataCenter>.Ins.m_AshopData = data;
		// Client itemothers logic
		Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120603003, costToken);
		
		RefreshStoreItemList();
	}

	void refreshHonours () {
		HonoursLaber.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId (120603003).ToString ();
	}
	
	void RefreshStoreItemList()
	{
		UpdateAllItems ();
		int init = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HonourShopInitial").Value;
		int step = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HonourShopStep").Value;
		
		// The cost grows linearly with the refresh count and is capped. With init 10, step 5 and
		// upcount 3 the cost is 25, and a peak of 20 lowers costToken to 20.
		int cost = init + step * Singleton<DataCenter>.Ins.m_AshopData.upcount;
		
		int top = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HonourShopPeak").Value;
		costToken = Math.Min (cost, top);
		
		CostLaber.text = string.Format(Localization.instance.Get("HonourShop_002"), costToken.ToString());
	}
	
	void UpdateAllItems()
	{
		GameObject nodeParent = null;
		UnityUtility.ResetScrollListView(StoreItemNode, nodeParent);
		if(m_DraggablePanel != null)
		{
			// The row count rounds up: 10 shop IDs give (10 + 3) / 4 = 3 rows, and the last row
			// holds indices 8 and 9.
			m_DraggablePanel.ItemMaxCount = (shopIdList.Count + c_ItemColumns - 1) / c_ItemColumns;
			m_DraggablePanel.UpdateAllItems(true);
		}
	}

	void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
	{
		// Each row data index maps to four list indices; row 2 covers 8 to 11. Indices at or
		// beyond shopIdList.Count hide their cell.
		int start = iDataIndex * c_ItemColumns;
		for(int i = start; i < start + c_ItemColumns; ++i)
		{
			GameObject child = go.transform.FindChild("Offset").FindChild("ItemColumn" + (1 + i - start).ToString()).gameObject;
			if (i < shopIdList.Count) {
				child.SetActive(true);
				int storeItemId = shopIdList[i];
				if (!Singleton<ConfigMG>.Ins.m_HonourShopListTable.GetConfig().ContainsKey(storeItemId)) {
					DebugEx.Error ("配置错误，请检查配置 HonourShopListTable Key" + storeItemId);
					// A key missing from the table stops filling this row, so the later cells in
					// the row keep their earlier state.
					return;
				}
				HonourShopListConfig HonourShopListConfig = Singleton<ConfigMG>.Ins.m_HonourShopListTable.GetConfigByKey(storeItemId);
				SetStoreItem(child, HonourShopListConfig);
			}
			else child.SetActive(false);
		}
	}  
	
	void SetStoreItem(GameObject child, HonourShopListConfig it)
	{
		// The slot script is optional. Without it the cell still shows its data but has no buy
		// handler.
		MysteryStoreItemSlot storeItemSlotScript = child.GetComponentInChildren<MysteryStoreItemSlot>();
		ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
		// An unknown item ID returns before any field is written, so the cell keeps whatever it
		// showed before.
		if(itemConfig == null) return;
		
		// Set Item Price
		int price = it.Price;
		GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
		UnityUtility.SetChildObjectValue(priceNode, "PriceCount", price.ToString());
		
		ItemConfig itemConfigCurrency = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);
		UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", itemConfigCurrency.IconAtlas, itemConfigCurrency.IconName, new Vector2(28f, 28f));
		UnityUtility.SetChildObjectValue(child, "ItemNum", it.ItemNum.ToString());
		
		// Bind button
		if(storeItemSlotScript != null)
		{
			storeItemSlotScript.SetItemID(price, it);
			storeItemSlotScript.m_OnBuyItemClickDele = OnBuyItemClick;
		}
		
		// Init Item Icon
		UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", itemConfig.NameKey, UnityUtility.GetColorFromQuality(itemConfig.Quality));
		UnityUtility.SetChildObjectImage(child, "ItemIcon", itemConfig.IconAtlas, itemConfig.IconName, Vector2.zero);
		UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", itemConfig.Quality, true);
		
		LocalicationConfig lang = UnityUtility.GetBaseAttributeDesc(itemConfig.BasicAttribute);
		// Items without a base attribute description get a single space, which overwrites any text
		// left from the item shown there before.
		if(lang == null) {
			UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
		}
		else {
			UnityUtility.SetChildObjectValue(child, "ItemAttrib", lang.cn + " " + itemConfig.BasicValue.ToString());
		}
		UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
	}

	void OnBuyItemClick(MysteryStoreItemSlot slot)
	{
		m_currentMysteryStoreItemSlot = slot;
		
		int cost = m_currentMysteryStoreItemSlot.m_iPrice;
		// If the player's known arena group is below the entry's Ulock, the purchase is blocked
		// and the configured tip is shown. With no arena info this check is skipped.
		if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo != null && Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group < m_currentMysteryStoreItemSlot.m_challengeShopListConfig.Ulock){
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
				new CombatEventData(m_currentMysteryStoreItemSlot.m_challengeShopListConfig.UlockTip), null, null);
			return;
		}
		// Check player gold
		if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, cost, true, m_currentMysteryStoreItemSlot.m_challengeShopListConfig.CurrencyType))
		{
		return;
		}
		TemplateIdx_Request ItemId = new TemplateIdx_Request();
		ItemId.templateidx = m_currentMysteryStoreItemSlot.m_challengeShopListConfig.ID;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_BUY_ARENASHOPITEM, ItemId);
	}
	
	void OnRefreshBtnClick(GameObject obj)
	{
		// Checks costToken against item 120603003, the same item refreshHonours counts. The local
		// charge happens only when the server's success response arrives.
		if(!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, costToken, true, 120603003))
		{
			return;
		}
		// Client itemothers logic in OnManualRefreshMShop
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_ARENASHOP, null);
	}
	
	void OncloseBtnClick (GameObject obj) {
		GameObject.Destroy (gameObject);
	}
	
	void UpdateRefreshCdTime()
	{
		// If storeModel is not ready return
		if(Singleton<DataCenter>.Ins.m_MshopData == null || hasRefresh) return;
		
		// The deadline is autoupts plus CdTime, converted to local time. Once it is reached, the
		// label shows zeros and a single manual refresh request is sent.
		if(DateTime.Now >= UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) && !hasRefresh)
		{			
			if(TimeCdLaber != null)
			{
				TimeCdLaber.text = string.Format( Localization.instance.Get("MysteryShop_001"), "0", "0", "0");       
			}			
			
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_MANUALUP_ARENASHOP, null);
			
			hasRefresh = true;
		}
		else
		{
			TimeSpan cdTimeSpan = UnityUtility.ConvertIntDateTime(Singleton<DataCenter>.Ins.m_MshopData.autoupts + CdTime) - DateTime.Now;
			
			// In this case the day, hour and minute fields are built from CdTime itself, and only
			// the seconds come from the remaining span.
			if(cdTimeSpan >= TimeSpan.FromSeconds(CdTime)) 	// When DateTime.Now is earlier than normalTime
			{
				if(TimeCdLaber != null)
				{
				    TimeCdLaber.text = string.Format( Localization.instance.Get("MysteryShop_001"), (
						TimeSpan.FromSeconds(CdTime).Days * 24
						).ToString() + TimeSpan.FromSeconds(CdTime).Hours.ToString(), TimeSpan.FromSeconds(CdTime).Minutes.ToString(), cdTimeSpan.Seconds.ToString());    
				}				
			}
			else if(cdTimeSpan < TimeSpan.Zero)
			{		
				if(TimeCdLaber != null)
				{
					TimeCdLaber.text = string.Format( Localization.instance.Get("MysteryShop_001"), "0", "0", "0");
				}
			}
			else
			{
				if(TimeCdLaber != null)
				{
					TimeCdLaber.text = string.Format( Localization.instance.Get("MysteryShop_001"), (
						cdTimeSpan.Days * 24
						).ToString() + cdTimeSpan.Hours.ToString(), cdTimeSpan.Minutes.ToString(), cdTimeSpan.Seconds.ToString());
				}
			}
		}
	}
	
	void Update()
	{
	}
}
