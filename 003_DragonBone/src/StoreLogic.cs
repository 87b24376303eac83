/*
 * Runs the shop panel: it lists shop items for the selected tab in a recycled scroll view, shows
 * the player's balances, sends buy requests and applies the server's reply. Start finds the UI
 * nodes, builds four pooled rows and checks the starting tab. OnActivate then turns the checked
 * tab into m_iItemType and rebuilds the list through FillStoreMallItem and UpdateAllItems. BuyItem
 * stores the cost and currency in fields that OnReciveBuyItemData reads when CP_BUY_ITEM_Handler
 * passes on the response. That handler sends the result to the open panel through s_Instance, or
 * to StoreBuyAndSellBox when no panel exists.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;

/// <summary>
/// UI: 商店界面逻辑处理类.
/// </summary>
public class StoreLogic : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; CP_BUY_ITEM_Handler checks it to choose who receives
    /// a buy response.
    /// </summary>
    static public StoreLogic s_Instance = null;

    /// <summary>
    /// Shop items per scroll row; each row prefab must have children ItemColumn1 to ItemColumn5,
    /// because ScrollItemDataChange looks them up by name.
    /// </summary>
    private const int c_ItemColumns = 5;
    public GameObject BackBtn;
    
    private GameObject m_StoreItemNode;
    private GameObject m_StoreItemPrefab;   
    private GameObject m_SelectItem;

    /// <summary>
    /// Unix timestamp taken once in Start; all sale and discount windows are checked against this
    /// moment rather than the live clock, so a window that opens or closes while the panel is open
    /// is not picked up.
    /// </summary>
    private double m_dCurrentTime;

    public GameObject RootActorView;
    public UILabel TitleLabel;

    void Awake()
    {
        s_Instance = this;
        TitleLabel.text = Localization.instance.Get("ItemJump_0115");
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    /// <summary>
    /// Shop config ids for the current tab, in the order the shop table enumerates them; scroll
    /// rows index into this list.
    /// </summary>
    private List<int> m_ItemConfigIDs = new List<int>();

    private UIDraggablePanelEx m_DraggablePanel = null;

    private int m_iItemType = (int)StoreItemType.Weapon;
    private Vector2 m_ItemMoneyIconSize = new Vector2(28, 28);

    private int m_iBuySpeedMoney = 0;    //购买时所需要的金钱
    private int m_iMoneyType = 0;        //购买时使用的货币类型
    /// <summary>
    /// Time.time up to which BuyItem ignores clicks.
    /// </summary>
    private float m_LastBuyItemTime = 0;

    private int[] m_MoneyIDs = new int[] { 120603002, ////军徽
                                           120606005, ////古钱币
                                           120606006, ////古纹石
                                           120600001, ////小铜币
                                           120601001, ////赏金战点
                                           120603004 };////盒子钥匙
    /// <summary>
    /// Parallel to m_MoneyIDs: slot i holds the player's amount of currency m_MoneyIDs[i].
    /// </summary>
    private int[] m_MoneyCounts = new int[6];

    /// <summary>
    /// Keeps OnActivate from rebuilding the list before Start has found the nodes and built the row
    /// pool.
    /// </summary>
    private bool m_bStart = false;

    private GameObject m_MoneyInfoNode = null;

    /// <summary>
    /// Balances are read only when player data exists; otherwise the labels show the cached counts.
    /// Slots 3 and 4 come from gold and token, slot 0 from arcade score, and slots 1, 2 and 5 from
    /// item counts. Icons load only when bUpdateIcon is true; after a purchase, only the labels are
    /// refreshed.
    /// </summary>
    private void ShowMoneyInfo(bool bUpdateIcon)
    {
        if (DataCenter.Ins != null && DataCenter.Ins.m_PlayerData != null)
        {
            m_MoneyCounts[3] = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
            m_MoneyCounts[4] = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN);
            m_MoneyCounts[1] = GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(m_MoneyIDs[1], 0);
            m_MoneyCounts[2] = GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(m_MoneyIDs[2], 0);
            m_MoneyCounts[0] = ArcadeMG.Ins._ArcadeData.score;
            m_MoneyCounts[5] = GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(m_MoneyIDs[5], 0);
        }

        for (int i = 0; i < m_MoneyIDs.Length; i++)
        {
            // Child nodes are named Gem1 to Gem6, so slot 0 maps to Gem1.
            GameObject childObject = m_MoneyInfoNode.transform.FindChild("Gem" + (i + 1).ToString()).gameObject;
            if (bUpdateIcon)
            {
                ItemConfig item = Singleton <ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_MoneyIDs[i]);
                if (item != null)
                {
                    UnityUtility.SetChildObjectImage(childObject, "ItemIcon", item.IconAtlas, item.IconName, new Vector2(40, 40));
                }
            }
            UnityUtility.SetChildObjectValue(childObject, "Label", m_MoneyCounts[i].ToString());
        }
    }

    public void ChangeTab()
    {
        // Runs SetInitItemType 0.1 seconds later rather than at once.
        Invoke("SetInitItemType", 0.1f);
    }

    /// <summary>
    /// Turns m_iItemType into its StoreItemType name and checks the checkbox of that name under
    /// ItemTypeCheckGroup, so checkbox names must equal enum names. A value below Gold or at Count
    /// yields an empty name, and no checkbox changes.
    /// </summary>
    public void SetInitItemType()
    {
        string SelectTabName = string.Empty;
        for (StoreItemType i = StoreItemType.Gold; i < StoreItemType.Count; i++)
        {
            if (m_iItemType == (int)i)
            {
                SelectTabName = i.ToString();
                break;
            }
        }
        GameObject chidlObject = null;
        UnityUtility.FindChildTraversing(this.gameObject.transform, "ItemTypeCheckGroup", ref chidlObject);
        if (chidlObject == null)
            return;

        var types = chidlObject.GetComponentsInChildren<UICheckbox>();
        for (int i = 0; i < types.Length; i++)
        {
            if (types[i].name == SelectTabName)
            {
                types[i].isChecked = true;
                break;
            }
        }
    }

    void Start()
    {
        m_dCurrentTime = UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        GameObject buyTokenButton = null;
        UnityUtility.FindChildTraversing(this.gameObject.transform, "BuyTokenButton", ref buyTokenButton);
        if (buyTokenButton != null)
        {
            UIEventListener.Get(buyTokenButton).onClick = OnBuyTokenClicked;
        }
        UnityUtility.FindChildTraversing(this.gameObject.transform, "StoreItemNode", ref m_StoreItemNode);
        m_MoneyInfoNode = this.transform.FindChild("ExchangeMoneyNode").gameObject;

        // Update system state.
        if (SystemMG.Ins != null)
            SystemMG.Ins.SetUiSystemState(UiSystemState.Shop);

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();

        m_StoreItemPrefab = InputOutputMG.Ins.LoadResource("Prefab/UI/MarketPanel/StoreItemArea");

        // The four rows form a pool that the draggable panel reuses while scrolling, calling
        // ScrollItemDataChange to refill a row for the data index it now shows.
        for (int i = 0; i < 4; i++)
        {
            GameObject go = NGUITools.AddChild(RootActorView, m_StoreItemPrefab, true);
            m_DraggablePanel.AddChildGameObject(go);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        ShowMoneyInfo(true);
        
        // Setting the last buy time to now blocks BuyItem for the rest of this frame, because its
        // check uses >=.
        m_LastBuyItemTime = Time.time;

        m_bStart = true;
        SetInitItemType();

        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Store, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    /// <summary>
    /// Ignores false and any call before Start. The name of the first checked checkbox is mapped
    /// back to a StoreItemType; if no enum name matches, the previous type stays, and the list is
    /// rebuilt either way.
    /// </summary>
    void OnActivate(bool bCheck)
    {
        if (!bCheck || !m_bStart)
            return;

        GameObject chidlObject = null;
        UnityUtility.FindChildTraversing(this.gameObject.transform, "ItemTypeCheckGroup", ref chidlObject);
        if (chidlObject == null)
            return;
        var types = chidlObject.GetComponentsInChildren<UICheckbox>();

        string selectTabName = string.Empty;
        for (int i = 0; i < types.Length; i++)
        {
            if (types[i].isChecked)
            {
                selectTabName = types[i].name;
                break;
            }
        }
        for (StoreItemType i = StoreItemType.Gold; i < StoreItemType.Count; i++)
        {
            if (selectTabName == i.ToString())
            {
                m_iItemType = (int)i;
                break;
            }
        }
        FillStoreMallItem();
        UpdateAllItems();
    }

    /// <summary>
    /// 设置物品页签信息
    /// </summary>
    /// <param name="aItemType"></param>
    public void setStoreItemType(StoreItemType aItemType)
    {
        // Only stores the type; the list changes on the next OnActivate, and the checkbox changes
        // on SetInitItemType.
        m_iItemType = (int)aItemType;
    }

    /// <summary>
    /// 销售的商品列表
    /// </summary>
    private void FillStoreMallItem()
    {
        // Keeps items of the current tab type. When both InTime and OutTime have more than one
        // character, an item stays only if the opening time lies within them, inclusive; otherwise
        // it is always listed.
        m_ItemConfigIDs.Clear();
        Dictionary<int, ShopConfig> shopItems = Singleton<ConfigMG>.Ins.m_ShopTable.GetConfig();
        foreach (var shopItem in shopItems)
        {
            if (shopItem.Value.ItemType == m_iItemType)
            {
                bool bFind = true;
                if (shopItem.Value.InTime.Length > 1 && shopItem.Value.OutTime.Length > 1)
                {
                    double startTime = UnityUtility.GetTimeFromString(shopItem.Value.InTime);
                    double endTime = UnityUtility.GetTimeFromString(shopItem.Value.OutTime);
                    if (m_dCurrentTime >= startTime && m_dCurrentTime <= endTime)
                    {
                    }
                    else
                    {
                        bFind = false;
                    }
                }
                if (bFind)
                {
                    m_ItemConfigIDs.Add(shopItem.Value.ID);
                }
            }
        }
    }

    //得到货币的类型是第几个
    public int GetMoneyType(int iMoneyItemID)
    {
        // Linear search for a currency item id in m_MoneyIDs; an id that is not found returns 0,
        // the same as the first id.
        int MoneyType = 0;
        for (int i = 0; i < m_MoneyIDs.Length; i++)
        {
            if (m_MoneyIDs[i] == iMoneyItemID)
            {
                MoneyType = i;
                break;
            }
        }
        return MoneyType;
    }

    //得到货币的数量
    public int GetMoneyCount(int iMoneyType)
    {
        // The argument is a currency item id, turned into a slot before the count is read.
        int MoneyType = GetMoneyType(iMoneyType);
        return m_MoneyCounts[MoneyType];
    }

    //客户端收到买东西后的信息;
    public void OnReciveBuyItemData(Cmd.ItemList_Response reponse_data)
    {
        // Uses the currency and cost that BuyItem stored when it sent the request, so this handles
        // the response as belonging to the last request sent. Gold and token are broadcast as
        // negative changes, arcade score is lowered directly and added to the consumed total, and
        // item currencies are removed from the bag.
        int MoneyType = GetMoneyType(m_iMoneyType);

        if (MoneyType == 3)
        {
            Singleton <NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -1 * m_iBuySpeedMoney);
        }
        else if (MoneyType == 4)
        {
            Singleton <NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -1 * m_iBuySpeedMoney);
        }
        else if (MoneyType == 0)
        {
            ArcadeMG.Ins._ArcadeData.score -= m_iBuySpeedMoney;
            DataCenter.Ins.m_PlayerData.ConmuseArcadePoint += m_iBuySpeedMoney;
        }
        else if (MoneyType == 1 || MoneyType == 2 || MoneyType == 5)
        {
            GlobalMG.Ins.m_PlayDataController.DeleteItemFromConfigID(m_MoneyIDs[MoneyType], m_iBuySpeedMoney);
        }

        // ShowMoneyInfo(false) reads the counts again when player data exists, so this local
        // subtraction only shows when that data is missing.
        m_MoneyCounts[MoneyType] -= m_iBuySpeedMoney;
        // Cleared so that a later response without a new BuyItem deducts nothing.
        m_iBuySpeedMoney = 0;

        foreach (var item in reponse_data.list)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, item);
        }

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                                     new CombatEventData(210100012), null, null);//提示用户购买成功

        ShowMoneyInfo(false);
    }

    //客户端发送购买东西的信息
    public void BuyItem(int id, int iCount, int iPrice)
    {
        //按钮按下太频繁不允许购买
        if (m_LastBuyItemTime >= Time.time)
            return;

        // Example: a click at Time.time 10.0 sets 10.5, so clicks up to 10.5 return early. This is
        // set before the bag and money checks, so a rejected attempt also starts the 0.5 second
        // wait.
        m_LastBuyItemTime = Time.time + 0.5f; //按钮按下后0.5秒内不能购买其他物品

        bool bCanBuy = false;

        // Checks the bag with an amount of 0; on failure this call shows its own box.
        if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 0, true))
        {
            return;
        }

        // Cost comes from the price the slot passed in, e.g. price 30 and count 4 give 120; it
        // stays in the field until the response arrives.
        m_iBuySpeedMoney = iPrice * iCount;
        ShopConfig item = Singleton<ConfigMG>.Ins.m_ShopTable.GetConfigByKey(id);
        m_iMoneyType = item.CurrencyType;
        // Gold (slot 3) and token (slot 4) use the controller's check, which shows its own box;
        // other slots compare against the cached count and show a message chosen by the slot.
        int MoneyType = GetMoneyType(m_iMoneyType);

        bCanBuy = true;
        if (MoneyType == 3)
        {
            bCanBuy = GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, m_iBuySpeedMoney, true);
        }
        else if (MoneyType == 4)
        {
            bCanBuy = GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, m_iBuySpeedMoney, true);
        }
        else
        {
            // Slot 0 uses the base id, slot 1 the base plus 1, slot 2 the base plus 2, and slot 5
            // a separate id.
            int iMagId = 210100040;
            if (MoneyType == 1)
            {
                iMagId++;
            }
            else if (MoneyType == 2)
            {
                iMagId += 2;
            }
            else if (MoneyType == 5)
            {
                iMagId = 210100113;
            }

            if (m_iBuySpeedMoney > m_MoneyCounts[MoneyType])
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                                                             new CombatEventData(iMagId), null, null);
                bCanBuy = false;
            }
        }

        if (bCanBuy)
        {
            // Only the shop id and the count are sent; the price is not.
            Cmd.StoreItem_Request storeItem = new Cmd.StoreItem_Request();
            storeItem.templateidx = id;
            storeItem.itemnum = iCount;

            NetMG.Ins.SendToMainSrv<Cmd.StoreItem_Request>(NetProtocol.CP_BUY_ITEM, storeItem);
        }
    }

    private void UpdateAllItems()
    {
        UnityUtility.ResetScrollListView(RootActorView, m_StoreItemNode);

        if (m_DraggablePanel != null)
        {
            // Row count is the ceiling of items divided by columns: 12 items give (12 + 4) / 5 = 3
            // rows, and 0 items give 0.
            m_DraggablePanel.ItemMaxCount = (m_ItemConfigIDs.Count + c_ItemColumns - 1) / c_ItemColumns;
            m_DraggablePanel.UpdateAllItems();
        }
    }

    private void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Row iDataIndex covers list positions iDataIndex*5 to iDataIndex*5+4; e.g. row 2 shows
        // items 10 to 14 in ItemColumn1 to ItemColumn5. Positions past the end of the list hide
        // their column.
        int Index = iDataIndex * c_ItemColumns;
         for (int i = Index; i < Index + c_ItemColumns; i++)
         {
             GameObject colmn_node = go.transform.FindChild("ItemColumn" + (1 + i - Index)).gameObject;
             if (i < m_ItemConfigIDs.Count)
             {
                 colmn_node.SetActive(true);
                 ShopConfig shopitem = Singleton<ConfigMG>.Ins.m_ShopTable.GetConfigByKey(m_ItemConfigIDs[i]);
                 SetStoreItem(colmn_node, shopitem);
             }
             else
             {
                 colmn_node.SetActive(false);
             }
         }
    		
    }

    /// <summary>
    /// Returns early when the item config is missing, which leaves the recycled column showing its
    /// previous item.
    /// </summary>
    private void SetStoreItem(GameObject child , ShopConfig it)
    {
        StoreItemSolt solt = child.GetComponentInChildren<StoreItemSolt>();
        ItemConfig item = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ItemID);
        if (item == null)
        {
            return;
        }
        int CurrentPrice = it.Price;
        // The discount price applies only when both times have more than one character and the
        // opening time is inside the window, inclusive.
        if (it.DiscountInTime.Length > 1 && it.DiscountOutTime.Length > 1)
        {
            double startTime = UnityUtility.GetTimeFromString(it.DiscountInTime);
            double endTime = UnityUtility.GetTimeFromString(it.DiscountOutTime);
            if (m_dCurrentTime >= startTime && m_dCurrentTime <= endTime)
            {
                CurrentPrice = it.DiscountPrice;
            }
        }

        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", CurrentPrice.ToString());

        // The shop's currency type is an item id, so its icon comes from the item table.
        ItemConfig moneyItem = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.CurrencyType);
        UnityUtility.SetChildObjectImage(priceNode, "MoneyIcon", moneyItem.IconAtlas, moneyItem.IconName, m_ItemMoneyIconSize);
        if (solt != null)
        {
            // The slot gets the shop id, the item id, the price shown and a reference back to this
            // panel.
            solt.SetItemID(it.ID, item.ID, CurrentPrice);
            solt.m_StoreLogic = this;
        }

        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", item.NameKey, UnityUtility.GetColorFromQuality(item.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", item.IconAtlas, item.IconName, Vector2.zero);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", item.Quality, false);
        LocalicationConfig basic_loc = UnityUtility.GetBaseAttributeDesc(item.BasicAttribute);
        if (basic_loc == null)
        {
            UnityUtility.SetChildObjectValue(child, "ItemAttrib", " ");
        }
        else
        {
            int itemvalue = item.BasicValue;
            // On the gold tab, values of 10000 or more are shown in units of 10000 with the
            // localized suffix; integer division drops the rest, so 25000 shows as 2.
            if (m_iItemType == (int)StoreItemType.Gold && itemvalue >= 10000)
            {
                itemvalue = itemvalue / 10000;
                UnityUtility.SetChildObjectValue(child, "ItemAttrib", basic_loc.cn + " " + itemvalue.ToString() + Localization.instance.Get("GoldSymbols_01"));
            }
            else if (item.BasicAttribute == (int)PlayerAttributeType.PA_CritPerc || item.BasicAttribute == (int)PlayerAttributeType.PA_DodgePerc)
            {
                // Crit and dodge values are in hundredths of a percent: 1234 shows as +12.34%.
                float f = (float)itemvalue*0.01f;
                UnityUtility.SetChildObjectValue(child, "ItemAttrib", basic_loc.cn +" +"+ string.Format("{0:F2}", f) + "%");
            }
            else
            {
                UnityUtility.SetChildObjectValue(child, "ItemAttrib", basic_loc.cn + " " +  itemvalue.ToString());
            }
        }
        // Rows are recycled, so the highlight is cleared whenever a column shows a different item.
        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);

    }

    /// <summary>
    /// Keeps at most one highlighted item: the previous one is unhighlighted and the new one
    /// highlighted; passing null only clears.
    /// </summary>
    public void SelectItemObject(GameObject go)
    {
        if (m_SelectItem != null)
        {
            UnityUtility.SetChildObjectVisible(m_SelectItem, "HighlightBackground", false);
        }
        m_SelectItem = go;
        if (m_SelectItem != null)
        {
            UnityUtility.SetChildObjectVisible(m_SelectItem, "HighlightBackground", true);
        }
    }



    // Update is called once per frame
    void Update()
    {
    }

    void OnBuyTokenClicked(GameObject obj)
    {
        Debug.LogError("OnBuyTokenClicked");
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.SwitchOut);

        // Hides the panel first, then posts the Store disable event to be handled in the update
        // phase.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Store, null, EventHandleType.InUpdate);
    }
}


/// <summary>
/// 网络包处理，处理从服务器返回的网络协议.
/// </summary>
public class CP_BUY_ITEM_Handler : IBaseMsgHandler
{
    /// <summary>
    /// 处理网络返回的协议包.
    /// </summary>
    /// <param name="_usErrorcode">错误码.</param>
    /// <param name="_MsgBuffer">消息体数据, protobuf数据内容.</param>
    /// <param name="_MsgSend">发送的消息包内容.</param>
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // A non-success code or a null buffer is dropped, and neither receiver is told.
        if (_usErrorcode != (ushort)ALERT_ID.SUCC)
            return;

        //返回玩家商城购买物品的信息;
        if (_MsgBuffer != null)
        {
            Cmd.ItemList_Response buy_item_data = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);

            // An open store panel gets the result; otherwise StoreBuyAndSellBox handles it.
            if (StoreLogic.s_Instance != null)
            {
                StoreLogic.s_Instance.OnReciveBuyItemData(buy_item_data);
            }
            else
            {
                StoreBuyAndSellBox.Ins.OnReciveBuyItemData(buy_item_data);
            }
        }
    }
}
