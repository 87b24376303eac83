/*
 * One purchasable entry in either the regular store or the guild store; whichever of m_StoreLogic
 * or m_GuildStoreLogic is set picks the store, the regular one first if both are. SetItemID
 * records the shop entry id, item id and unit price. Clicking the slot opens an item info panel
 * whose buy action, like the child buy button, opens a quantity dialog, and confirming that dialog
 * passes shop id, count and price to the owning store. Selection changes are reported to that
 * store as well.
 */
using UnityEngine;
using Cmd;

public class StoreItemSolt : MonoBehaviour
{
    int m_StoreItemID = 0;
    int m_ItemID = 0;
    int m_iPrice = 0;

    public StoreLogic m_StoreLogic;
    public GuildStoreLogic m_GuildStoreLogic;


    public void Start()
    {
        // Links the child buy button back to this slot so it need not search its parents.
        StoreBuyButtonLogic buyItemLogic = gameObject.GetComponentInChildren<StoreBuyButtonLogic>();
        if (null != buyItemLogic)
        {
            buyItemLogic.m_StoreItemSlot = this;
        }
    }

    public void SetItemID(int iStoreID, int iItemID, int iPirce)
    {
        m_StoreItemID = iStoreID;
        m_ItemID = iItemID;
        m_iPrice = iPirce;
    }

    void Awake()
    {
    }
    

    void Update()
    {
    }


    public virtual void OnDrop(GameObject drag)
    {
        if (drag.tag != "Slot")
        {
            return;
        }
    }

    public void OnClickBuyItem()
    {
		ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_ItemID);

		GameObject buyPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.BuyAndSellBoxSecondConfirm, false, UIEffectType.None);
		BuyAndSellBoxSecondConfirm boxConform = buyPanel.GetComponent<BuyAndSellBoxSecondConfirm>();
		if (null != boxConform)
		{
            ShopConfig shopConfig = null;
            int iNum = 0;
            // is Money enough
            int iMaxCount = 999;

            if (m_StoreLogic != null)
            {
                shopConfig = Singleton<ConfigMG>.Ins.m_ShopTable.GetConfigByKey(m_StoreItemID);
                iNum = m_StoreLogic.GetMoneyCount(shopConfig.CurrencyType);
            }
            else if (null != m_GuildStoreLogic)
            {
                // is Money enough
                iNum = Singleton<DataCenter>.Ins.m_GuildData.Contribution;
                // Guild purchases cap the quantity at the count the guild store reports for this
                // entry; the regular store keeps 999.
                iMaxCount = m_GuildStoreLogic.GetShopItemCount(m_StoreItemID);
            }
			// Default quantity is units affordable, e.g. 100 held at price 30 gives 3, raised to
			// at least 1; a price of 0 throws on the integer division.
			iNum = Mathf.Clamp(iNum / m_iPrice, 1, iMaxCount);

            boxConform.SetBuyAndSellBoxData(iNum, Localization.instance.Get(itemConfig.NameKey), Localization.instance.Get("Shop_ItemBuy"), BuyConfirm);
            // Guild purchases pass currency 0, since no shop config is looked up for them.
            if(shopConfig != null)
            {
                boxConform.SetBuyItemID(shopConfig.CurrencyType, m_iPrice);
            }
            else
            {
                boxConform.SetBuyItemID(0, m_iPrice);
            }
			
		}
    }

    public void BuyConfirm(int iCount)
    {
        if (m_StoreLogic != null)
        { 
            m_StoreLogic.BuyItem(m_StoreItemID, iCount, m_iPrice);
        }
        else if (null != m_GuildStoreLogic)
        {
            m_GuildStoreLogic.BuyItem(m_StoreItemID, iCount, m_iPrice);

        }
    }

    public void OnClick()
    {
        // A slot with no owning store ignores clicks.
        if (m_GuildStoreLogic != null || m_StoreLogic != null)
        {
            GameObject itemStaticsPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
            itemStaticsPanel.GetComponent<ItemStaticInfoScript>().SetItemInfo(m_ItemID, 0, OnClickBuyItem, null, Localization.instance.Get("Button_Shop_Buy"), string.Empty);
            itemStaticsPanel.GetComponent<ItemStaticInfoScript>().SetPosition(new Vector3(0f, 210f, 0));
            UnityUtility.PlayButtonClickSound();
        }
        
    }

    /// <summary>
    /// Passes this object on select and null on deselect, so the store can clear its selection when
    /// focus leaves the slot.
    /// </summary>
    void OnSelect(bool bSelect)
    {
        if (m_StoreLogic != null)
        {
            if (bSelect)
            {
                m_StoreLogic.SelectItemObject(gameObject);
            }
            else
            {
                m_StoreLogic.SelectItemObject(null);
            }
        }
        else if (m_GuildStoreLogic != null )
        {
            if (bSelect)
            {
                m_GuildStoreLogic.SelectItemObject(gameObject);
            }
            else
            {
                m_GuildStoreLogic.SelectItemObject(null);
            }
        }

        
    }

    void OnDestroy()
    { 
    }
}
