/*
 * Singleton that buys one shop item chosen by config id. SetBuyItem records the item,
 * PopBuyAndSellBox opens a quantity dialog seeded with how many the player can afford, and
 * BuyConfirm checks the currency and sends the buy request. Cost and currency of the last
 * confirmed purchase are kept in fields so OnReciveBuyItemData, run on the server's answer, can
 * deduct the spent amount from the matching currency, forward each returned item through the
 * notification manager and show a success message. A currency is identified by the position of its
 * item id in m_MoneyIDs.
 */
using UnityEngine;
using Cmd;

public class StoreBuyAndSellBox : BaseMonoMG<StoreBuyAndSellBox>
{
    GameObject m_buyAndScellBox;
    int m_BuyId = 0;
    /// <summary>
    /// Time.time until which further confirms are ignored; set half a second ahead on each accepted
    /// confirm.
    /// </summary>
    float m_LastBuyItemTime = 0;
    /// <summary>
    /// Total cost of the last confirmed purchase; cleared once the server reply has deducted it.
    /// </summary>
    int m_LastBuySpeedMoney = 0;
    /// <summary>
    /// Holds the currency's item id, not its index; GetMoneyType converts it.
    /// </summary>
    int m_LastBuyMoneyType = 0;

    /// <summary>
    /// Position in this array is the money type used below: 0 arena, 1 and 2 item currencies, 3
    /// gold, 4 token.
    /// </summary>
    int[] m_MoneyIDs = 
    {
        120603002, //Arena
        120606005, //Hk
        120606006, //Gvg
        120600001, //Gold
        120601001, //Token
    };

    public void SetBuyItem(int itemid, int num)
    {
        m_BuyId = itemid;
    }

    public bool IsPopBuyAndSellBox()
    {
        if(null == m_buyAndScellBox)
        {
            return false;
        }

        return true;
    }

    public bool PopBuyAndSellBox()
    {
        if(null == m_buyAndScellBox)
        {
            ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_BuyId);

            // An item whose ShopId is 0 gets no dialog, and false is returned.
            if(itemConfig.ShopId == 0)
            {
                return false;
            }
            ShopConfig shopConfig = Singleton<ConfigMG>.Ins.m_ShopTable.GetConfigByKey(itemConfig.ShopId);

            GameObject storePanel = UiFactory.Ins.ShowModalUI(UiPrefabName.BuyAndSellBoxSecondConfirm, false, UIEffectType.None);
            BuyAndSellBoxSecondConfirm boxConfirm = storePanel.GetComponent<BuyAndSellBoxSecondConfirm>();

            if (null != boxConfirm)
            {
                // Default quantity is how many the player can afford, clamped to 1..999: e.g. 250
                // held at price 30 gives 8 by integer division, and 10 held gives 0, raised to 1.
                int iNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(shopConfig.CurrencyType) / shopConfig.Price;
                iNum = Mathf.Clamp(iNum, 1, 999);
                boxConfirm.SetBuyAndSellBoxData(iNum, Localization.instance.Get(itemConfig.NameKey), Localization.instance.Get("Shop_ItemBuy"), BuyConfirm);
                boxConfirm.SetBuyItemID(shopConfig.CurrencyType, shopConfig.Price);
            }

            return true;
        }
        return false;
    }

    public void CloseBuyAndSellBox()
    {
        m_buyAndScellBox = null;
    }

    /// <summary>
    /// Returns the id's index in m_MoneyIDs; an unknown id also yields 0, the same type as the
    /// first entry.
    /// </summary>
    public int GetMoneyType(int iMoneyItemID)
    {
        int iMoneyType = 0;

        for (int i = 0; i < m_MoneyIDs.Length; ++i)
        {
            if(m_MoneyIDs[i] == iMoneyItemID)
            {
                iMoneyType = i;
                break;
            }
        }

        return iMoneyType;
    }

    public void OnReciveBuyItemData(ItemList_Response reponse_data)
    {
        // Uses the currency recorded at confirm time, so the reply is applied to the most recently
        // confirmed purchase.
        int iMoneyType = GetMoneyType(m_LastBuyMoneyType);

        if (iMoneyType == 3) //gold
        {
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -m_LastBuySpeedMoney);
        }
        else if (iMoneyType == 4) //Token
        {
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -m_LastBuySpeedMoney);
        }
        else if (iMoneyType == 0)//Arena 
        {
            // Type 0 is tracked as a score on the arcade data rather than as an item count.
            Singleton<ArcadeMG>.Ins._ArcadeData.score -= m_LastBuySpeedMoney;
        }
        else if (iMoneyType == 1 || iMoneyType == 2 || iMoneyType == 5)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_MoneyIDs[iMoneyType], m_LastBuySpeedMoney);
        }
        // Cleared so a later reply cannot deduct the same cost again.
        m_LastBuySpeedMoney = 0;
        foreach (ItemData_Response iterData in reponse_data.list)
        {
            Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, iterData);
        }

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012));

    }


    void BuyConfirm(int iCount)
    {
        // Drops a confirm within half a second of the last accepted one: accepted at time 10.0,
        // confirms are ignored up to and including 10.5.
        if(m_LastBuyItemTime >= Time.time)
        {
            return;
        }

        m_LastBuyItemTime = Time.time + 0.5f;

        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_BuyId);
        ShopConfig shopConfig = Singleton<ConfigMG>.Ins.m_ShopTable.GetConfigByKey(itemConfig.ShopId);

        // Example: price 20 and count 3 give a cost of 60.
        m_LastBuySpeedMoney = shopConfig.Price * iCount;
        m_LastBuyMoneyType = shopConfig.CurrencyType;
        bool bIsMoneyEnough = false;

        bIsMoneyEnough = true;

        int iMoneyType = GetMoneyType(m_LastBuyMoneyType);

        // is Money enough
        if (iMoneyType == 3) //gold
        {
            bIsMoneyEnough = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, m_LastBuySpeedMoney,true,0);
        }
        else if (iMoneyType == 4) //Token
        {
            bIsMoneyEnough = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, m_LastBuySpeedMoney, true, 0);
        }
        else 
        {
            // Other currencies compare the amount held with the cost directly: arena score for
            // type 0, otherwise the item count for the currency id.
            bIsMoneyEnough = (iMoneyType == 0 ? Singleton<ArcadeMG>.Ins._ArcadeData.score : Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_LastBuyMoneyType)) >= m_LastBuySpeedMoney;

            // Shortfall message id depends on type: the base value for type 0, plus 1 for type 1,
            // plus 2 for type 2.
            int iMsg = 210100040;
            if (iMoneyType == 1)
            {
                iMsg += 1;
            }
            else if (iMoneyType == 2)
            {
                iMsg += 2;
            }
            else if (iMoneyType == 5)
            {
                iMsg = 210100113;
            }

            if (!bIsMoneyEnough)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(iMsg));
            }
        }

        // Only the shop entry id and count are sent; the cost is deducted locally when the reply
        // arrives.
        if(bIsMoneyEnough == true)
        {
			StoreItem_Request cgMessage = new StoreItem_Request();
            cgMessage.templateidx = shopConfig.ID;
            cgMessage.itemnum = iCount;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<StoreItem_Request>(Net.NetProtocol.CP_BUY_ITEM, cgMessage);
        }
    }
}
