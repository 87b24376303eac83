/*
 * Runs the guild store: a grid of shop items bought with personal contribution, plus an upgrade
 * button for the shop level, paid from guild exp. Start builds three reusable row objects, sends a
 * request for shop data and draws the grid at once with defaults (level 1, zero stock).
 * OnReciveGuildShopData later stores the reply in m_ShopRespon and redraws. Each grid row holds
 * three items, so ScrollItemDataChange maps a row index to three positions in m_ItemConfigIDs.
 * BuyItem keeps the item, count and total price in fields, and the purchase reply paths later use
 * them to charge contribution and adjust stock, so a reply must follow the BuyItem call it
 * answers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Net;
using ProtoBuf;

public class GuildStoreLogic : MonoBehaviour
{
    public GameObject BackBtn;
    /// <summary>
    /// Items per grid row; used both for the row count and for splitting a row into its columns.
    /// </summary>
    const int c_ItemColumns = 3;
    GameObject m_UpgradeButton;
    GameObject m_TileNode;
    GameObject m_StoreItemNode;

    GameObject m_StoreItemPrefab;
    GameObject m_SelectItem;
    UIDraggablePanelEx m_DraggablePanel;
    List<int> m_ItemConfigIDs = new List<int>();
    /// <summary>
    /// The purchase in flight: total price, shop item ID and count. BuyItem sets these and the
    /// reply paths read them.
    /// </summary>
    int m_iBuySpeedMoney;
    int m_iBuyItemID;
    int m_iBuyItemCount;
    /// <summary>
    /// Earliest time at which another purchase is accepted.
    /// </summary>
    float m_LastBuyItemTime;
    /// <summary>
    /// Cached highest shop level from the exp table; 0 means it has not been computed yet.
    /// </summary>
    int m_iShopMaxLevel;

    /// <summary>
    /// Latest shop data from the server. It is null until the first reply, and stock read from it
    /// is 0 until then.
    /// </summary>
    Cmd.GuildShop_Response m_ShopRespon;
    public static GuildStoreLogic s_Instance;

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    /// <summary>
    /// Clamps the server level into 1..max: a reported 7 with a table maximum of 5 gives 5. Before
    /// any reply the level is 1.
    /// </summary>
    int GetShopLevel()
    {
        if (m_ShopRespon != null)
        {
            return UnityEngine.Mathf.Clamp(m_ShopRespon.guildshoplv, 1, GetShopMaxLevel());
        }
        else
        {
            return 1;
        }
    }

   void  Start()
    {
        BackBtn = transform.Find("BackButton").gameObject;
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

		UnityUtility.FindChildTraversing(gameObject.transform, "StoreItemNode", ref m_StoreItemNode);
        m_TileNode = transform.Find("TileNode").gameObject;
        m_UpgradeButton = m_TileNode.transform.Find("Button").gameObject;
        UIEventListener.Get(m_UpgradeButton).onClick = OnUpgradeBtnClicked;

        UpdateUpGradeButton();

        m_DraggablePanel = GetComponentInChildren<UIDraggablePanelEx>();

        m_StoreItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Guild/StoreItemArea");

        for (int i = 0; i < c_ItemColumns; ++i)
        {
            GameObject sceneObject = NGUITools.AddChild(m_StoreItemNode, m_StoreItemPrefab, true);

            m_DraggablePanel.AddChildGameObject(sceneObject);
            m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
        }

        // Same-frame throttle as in BuyItem: a purchase attempted in this frame is still rejected.
        m_LastBuyItemTime = Time.time;
        // 发送获取公会商店数据
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_GUILDSHOPDATA, null);

        // These draw with the default level and zero stock; OnReciveGuildShopData redraws when the
        // reply arrives.
        UpdateTileNodeLabel();
        UpdateUpGradeButton();
        FillStoreItem();
        UpdateAllItems();
    }

   /// <summary>
   /// Linear search for the exp config whose UnionShopLevel matches; returns null when no level
   /// matches.
   /// </summary>
   public UnionShopExpConfig GetUnionShopConfigFromLevel(int iLevel)
   {
       UnionShopExpTable ShopExpTable = Singleton<ConfigMG>.Ins.m_UnionShopExpTable;
       Dictionary<int, UnionShopExpConfig> shopConfigs = ShopExpTable.GetConfig(); // 商店的配置信息
       foreach (KeyValuePair<int, UnionShopExpConfig> config in shopConfigs)
       {
           if (config.Value.UnionShopLevel == iLevel)
           {
               return config.Value;
           }
       }

       return null;
   }


   /// <summary>
   /// Scans the table once and caches the largest level. If the table is empty the cache stays 0,
   /// so the scan repeats on each call.
   /// </summary>
   int GetShopMaxLevel()
   {
       if (m_iShopMaxLevel == 0)
       {
           UnionShopExpTable ShopExpTable = Singleton<ConfigMG>.Ins.m_UnionShopExpTable;
           Dictionary<int, UnionShopExpConfig> shopConfigs = ShopExpTable.GetConfig(); // 商店的配置信息
           foreach (KeyValuePair<int, UnionShopExpConfig> config in shopConfigs)
           {
               m_iShopMaxLevel = Mathf.Max(m_iShopMaxLevel, config.Value.UnionShopLevel);
           }
       }

       return m_iShopMaxLevel;
   }

   void UpdateUpGradeButton()
    {
        // Players without the upgrade power never see the button.
        if (!Singleton<DataCenter>.Ins.m_GuildData.OwnerPower(EGuildPowerType.UpgradeEvent))
        {
            m_UpgradeButton.SetActive(false);
            return;
        }

        UIButton component = m_UpgradeButton.GetComponentInChildren<UIButton>();
        UnionShopExpConfig shopConfig = GetUnionShopConfigFromLevel(GetShopLevel());
        // Enabled only when guild exp covers the current level's UnionShopExp and the shop is
        // below its maximum. For example, level 2 needing 500 with 600 exp and a max of 5 enables
        // it, while at level 5 it stays disabled. Needs the guild detail panel to be open.
        component.isEnabled = GuildDetailLogic.s_Instance.m_GuildData.guildexp >= shopConfig.UnionShopExp;
        if (component.isEnabled)
        {
             component.isEnabled = (GetShopLevel() < GetShopMaxLevel());
        }
        Transform spriteBG = m_UpgradeButton.transform.Find("Background");
        if (spriteBG != null)
        {
            UISprite sprite = spriteBG.GetComponent<UISprite>();
            sprite.color = (component != null && component.isEnabled) ? Color.white : Color.gray;
        }
    }

    void UpdateTileNodeLabel()
    {
        UnityUtility.SetChildObjectValue(m_TileNode, "ContributionLabel", "你当前剩余贡献度：" + Singleton<DataCenter>.Ins.m_GuildData.Contribution.ToString());
        UnityUtility.SetChildObjectValue(m_TileNode, "LevelLabel", "商店等级：" + GetShopLevel().ToString());
    }

    void FillStoreItem()
    {
		 // Rebuilt from scratch so repeated calls do not duplicate IDs; the order follows the
		 // config dictionary.
		 m_ItemConfigIDs.Clear();
        Dictionary<int, UnionShopItemConfig> shopItemConfigs = Singleton<ConfigMG>.Ins.m_UnionShopItemTable.GetConfig(); // 商店的配置信息
        foreach(KeyValuePair<int, UnionShopItemConfig> config in shopItemConfigs)
        {
            m_ItemConfigIDs.Add(config.Value.ID);
        }
    }

    public void BuyItemFailed(int iErrorCode)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert,
            GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
            new CombatEventData(210000073));

		// Sets the stock of the last requested item to 0 by subtracting its current count, then
		// redraws.
		int iCount = GetShopItemCount(m_iBuyItemID);
		ChangeShopItemCount(m_iBuyItemID, -iCount);
        UpdateAllItems();
    }

    // 购买道具成功
    public void OnReciveBuyItemData(Cmd.ItemList_Response reponse_data)
    {
        // Charges the total that BuyItem computed; the total is cleared further down.
        GuildDetailLogic.s_Instance.ChangeSelfContribution((-m_iBuySpeedMoney));
        GuildDetailLogic.s_Instance.UpdateShow();

        // 社团商店的数量减少，如果数量为0，UpdateAllItems
        ChangeShopItemCount(m_iBuyItemID, -m_iBuyItemCount);
        if (GetShopItemCount(m_iBuyItemID) == 0)
        {
            UpdateAllItems();
        }
        m_iBuySpeedMoney = 0;

		// Each received item is broadcast on its own under Items_Load_One_With_Srv.
		foreach(Cmd.ItemData_Response it in reponse_data.list)
		{
		 		 Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, it);
		}
		
	 		 UpdateTileNodeLabel();
    }

    public void BuyItem(int id, int iCount, int iPrice)
    {
         // Throttle: after a call at t=4.0, calls before t=4.5 are ignored, including refused
         // ones.
         if (m_LastBuyItemTime >= Time.time)
         {
             return;
         }

         // Recorded even when the purchase is refused below; the reply paths read these fields.
         m_iBuyItemID = id;
         m_iBuyItemCount = iCount;

         m_LastBuyItemTime = Time.time + 0.5f;

         bool isCanBuy = false;
         // 如果有足够的贡献度，则购买
         m_iBuySpeedMoney = iPrice * iCount;
         if (m_iBuySpeedMoney <= Singleton<DataCenter>.Ins.m_GuildData.Contribution)
         {
             isCanBuy = true;
         }
         if (isCanBuy)
         {
             Cmd.GuildShopData buyItem = new Cmd.GuildShopData();
             buyItem.templateidx = id;
             buyItem.num = iCount;

             BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_BUY_GUILDSHOPITEM, buyItem);
         }
         else
         {
             BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert,
                 GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert,
                 new CombatEventData(210000072));            
         }
     }

     void UpdateAllItems()
     {
         UnityUtility.ResetScrollListView(m_StoreItemNode, m_StoreItemNode);
         if (m_DraggablePanel != null)
         {
			        // Ceiling division into rows of three: 7 items give (7 + 2) / 3 = 3 rows, and
			        // 6 give 2.
			        m_DraggablePanel.ItemMaxCount = (m_ItemConfigIDs.Count + c_ItemColumns - 1) / c_ItemColumns;
             m_DraggablePanel.UpdateAllItems(true);
         }
    }

    void ScrollItemDataChange(GameObject go, int iObjectIndex, int iDataIndex)
    {
        // Row 2 covers item positions 6, 7 and 8 in ItemColumn1 to ItemColumn3; with 7 items the
        // last two columns are hidden.
        int iConfigIndex = iDataIndex * c_ItemColumns;
        for (int i = iConfigIndex; i < iConfigIndex + c_ItemColumns; i++)
        {
            GameObject BGNode = go.transform.FindChild("ItemColumn" + (1 + i - iConfigIndex).ToString()).gameObject;
            if (i < m_ItemConfigIDs.Count)
            {
                BGNode.SetActive(true);
                UnionShopItemConfig config = Singleton<ConfigMG>.Ins.m_UnionShopItemTable.GetConfigByKey(m_ItemConfigIDs[i]);
                SetStoreItem(BGNode, config);
            }
            else
            {
                BGNode.SetActive(false);
            }
        }
    }

    void SetStoreItem(GameObject child, UnionShopItemConfig it)
    {
        // The slot component may be absent, and only then is the purchase hookup below skipped.
        StoreItemSolt item = child.GetComponentInChildren<StoreItemSolt>();

        ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(it.ShopItemID);
        if (itemCfg == null)
        {
            return;
        }
        int iPrice = it.NeedContribution;

        GameObject priceNode = child.transform.FindChild("PriceNode").gameObject;
        UnityUtility.SetChildObjectValue(priceNode, "PriceCount", "贡献度：" + iPrice.ToString());
        UnityUtility.SetChildObjectLocalication(child, "ItemNameLabel", itemCfg.NameKey, UnityUtility.GetColorFromQuality(itemCfg.Quality));
        UnityUtility.SetChildObjectImage(child, "ItemIcon", itemCfg.IconAtlas, itemCfg.IconName, Vector2.zero);
        UnityUtility.SetSpriteFromQuality(child, "ItemIconBg", itemCfg.Quality);

        int iCount = GetShopItemCount(it.ID);
        UnityUtility.SetChildObjectValue(child, "ItemAttrib", "数量： " + iCount.ToString());

        // 如果等级不解锁，则不显示按钮
        int iShopLevel = GetShopLevel();
        GameObject ButtonNode = child.transform.Find("Button").gameObject;
        UIButton enablableButton = ButtonNode.GetComponent<UIButton>();
        // A locked item hides the buy button and shows its unlock level instead. An unlocked item
        // enables the button only while stock is above 0.
        if (it.UnlockLevel > iShopLevel)
        {
            UnityUtility.SetChildObjectVisible(child, "Button", false);
            UnityUtility.SetChildObjectVisible(child, "UnlockLabel", true);
            UnityUtility.SetChildObjectValue(child, "UnlockLabel", "公会商店" + it.UnlockLevel.ToString() + "级解锁");
        }
        else
        {
            enablableButton.isEnabled = (iCount > 0);
            UnityUtility.SetChildObjectVisible(child, "Button", true);
            UnityUtility.SetChildObjectVisible(child, "UnlockLabel", false);
        }

        if (item != null)
        {
            item.SetItemID(it.ID, itemCfg.ID, iPrice);
            // The slot gets a reference to this panel only when its button is both enabled and
            // active; locked or sold-out slots get null.
            if (enablableButton.isEnabled == false |ButtonNode.activeSelf == false)
            {
                item.m_GuildStoreLogic = null;
            }
            else
            {
                item.m_GuildStoreLogic = this;
            }
        }

        // 设置背景变灰
        Transform spriteBG = m_UpgradeButton.transform.Find("Background");
        if (spriteBG != null)
        {
            UISprite sprite = spriteBG.GetComponent<UISprite>();
            sprite.color = (enablableButton != null && enablableButton.isEnabled) ? Color.white : Color.gray;
        }

        // The selection highlight is cleared on every refill, because row objects are reused for
        // other items.
        UnityUtility.SetChildObjectVisible(child, "HighlightBackground", false);
    }

    // 接收获取公会商店数据
    public void OnReciveGuildShopData( Cmd.GuildShop_Response response, bool bUpgradeShop)
    {
        m_ShopRespon = response;

        if (bUpgradeShop)
        {

            // 如果是升级后，需要从公会活力值中减掉 升级到当前等级所花费的公会活力值
            UnionShopExpConfig shopConfig = GetUnionShopConfigFromLevel(GetShopLevel() - 1);
            GuildDetailLogic.s_Instance.m_GuildData.guildexp -= shopConfig.UnionShopExp;
            GuildDetailLogic.s_Instance.UpdateShow();
            UpdateUpGradeButton();
        } 
        UpdateAllItems();
        UpdateTileNodeLabel();
    }

    /// <summary>
    /// Adds iSub (negative to reduce) to every matching entry and redraws; m_ShopRespon must
    /// already be set.
    /// </summary>
    void ChangeShopItemCount(int id, int iSub)
    {
        for (int i = 0; i < m_ShopRespon.list.Count; i++)
        {
            if (m_ShopRespon.list[i].templateidx == id)
            {
                m_ShopRespon.list[i].num += iSub;
            }
        }
		UpdateAllItems();
    }

    /// <summary>
    /// Returns the first matching entry's count, or 0 when nothing is loaded or the item is absent.
    /// </summary>
    public int GetShopItemCount(int id)
    {
        if (m_ShopRespon == null)
        {
            return 0;
        }

        for (int i = 0; i < m_ShopRespon.list.Count; i++)
        {
            if (m_ShopRespon.list[i].templateidx == id)
            {
                return m_ShopRespon.list[i].num;
            }
        }

        return 0;
    }

    /// <summary>
    /// Subtracts instead of adding, and does nothing before shop data arrives.
    /// </summary>
    void SubShopItemCount(int id, int iSub)
    {
        if (m_ShopRespon == null)
        {
            return;
        }

        for (int i = 0; i < m_ShopRespon.list.Count; i++)
        {
            if (m_ShopRespon.list[i].templateidx == id)
            {
                m_ShopRespon.list[i].num -= iSub;
            }
        }
		UpdateAllItems();
    }

    /// <summary>
    /// Keeps at most one slot highlighted: the previous one is cleared before the new one is lit,
    /// and passing null only clears.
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


    void Update()
    {
    }

    /// <summary>
    /// Sends an upgrade request with no payload.
    /// </summary>
    void OnUpgradeBtnClicked(GameObject obj)
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_UPDATE_GUILDSHOP, null);
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
    }
}


/// <summary>
/// Success and failure are checked separately: a buffer leads to the purchase path and a nonzero
/// error code to the failure path, so a reply carrying both runs both. Each path needs an open
/// store panel.
/// </summary>
public class CP_BUY_GUILDSHOPITEM_Handler : IBaseMsgHandler
{
    public CP_BUY_GUILDSHOPITEM_Handler()
    {

    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_MsgBuffer != null)
        {
            Cmd.ItemList_Response reponse_data = SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);
            if (GuildStoreLogic.s_Instance != null)
            {
                GuildStoreLogic.s_Instance.OnReciveBuyItemData(reponse_data);
            }
        }
        if (_usErrorcode != 0)
        {
            if (GuildStoreLogic.s_Instance != null)
            {
                GuildStoreLogic.s_Instance.BuyItemFailed(_usErrorcode);
            }
        }

    }
}
