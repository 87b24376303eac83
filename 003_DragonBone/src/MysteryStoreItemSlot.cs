/*
 * Implements one item cell of the shop lists and a small buy-button helper that forwards its click
 * to that cell. MysteryStoreItemSlot caches its Button, PriceNode and HasBuy children, and the
 * optional ConditionNode label, in Awake, so the SetItemID overloads must run after Awake. Each
 * overload stores the item ID, the price and its shop-specific config, then shows either the buy
 * button and price or the bought marker. The HonourShopListConfig, ExpeditionShopConfig,
 * CrusadeShopConfig and JuedouShopConfig overloads decide "bought" by finding the config ID in the
 * purchase list, while the mystery overload reads the item's own isbuy flag. Buying is handed to
 * whoever set m_OnBuyItemClickDele; clicking the cell opens an item detail popup.
 */
using UnityEngine;
using Cmd;

/// <summary>
/// Forwards the buy button's click to the owning slot; when none is assigned in the inspector, it
/// searches the parent objects once and caches the result.
/// </summary>
public class MysteryStoreBuyBtnLogic : MonoBehaviour
{
    public MysteryStoreItemSlot m_StoreItemSlot;

    public void OnClick()
    {
        if (m_StoreItemSlot == null)
        {
            m_StoreItemSlot = NGUITools.FindInParents<MysteryStoreItemSlot>
                                                                            (gameObject);
        }
        // With no slot in the parents, the click does nothing.
        if (m_StoreItemSlot != null)
        {
            m_StoreItemSlot.OnClickBuyItem();
        }
    }

    void Update()
    {

    }
}



public class MysteryStoreItemSlot : MonoBehaviour
{
    /// <summary>
    /// Only the mystery-shop overload sets m_Item; the other overloads leave it unchanged.
    /// </summary>
    public MshopItem m_Item;
    public int m_ItemID;
    public int m_iPrice;

    GameObject Button;
    GameObject PriceNode;
    GameObject HasBuy;

    UILabel condition; // 条件显示

    public UILabel HasBuyLabel;
    public UILabel MoneyLabel;

    public delegate void 
        OnBuyItemClick(MysteryStoreItemSlot slot);
    /// <summary>
    /// Set by the owner of the slot list; OnClickBuyItem passes this slot to it, and with no
    /// delegate set a buy click has no effect.
    /// </summary>
    public OnBuyItemClick m_OnBuyItemClickDele;

    /// <summary>
    /// Only the config that matches the last SetItemID overload called is written; the other four
    /// keep their earlier values.
    /// </summary>
    public MysteryShopListConfig m_MysteryShopListConfig;
    public HonourShopListConfig m_challengeShopListConfig;
    public ExpeditionShopConfig m_yuanzhengShopListConfig;
    public CrusadeShopConfig m_ArcadeShopListConfig;
    public JuedouShopConfig m_coliseumShopListConfig;        // 角斗神殿配置

    public virtual void Awake()
    {
        // The prefab must contain these three children; a missing one makes FindChild return null
        // and the .gameObject access throw.
        Button = transform.FindChild("Button").gameObject;
        PriceNode = transform.FindChild("PriceNode").gameObject;
        HasBuy = transform.FindChild("HasBuy").gameObject;
        InitConditionNode();
        LabelTextInit();
    }

    private void LabelTextInit()
    {
        HasBuyLabel.text = Localization.instance.Get("prefabs_19_02");
        MoneyLabel.text = Localization.instance.Get("prefabs_19_01");
    }

    private void InitConditionNode() 
    {
        // ConditionNode is optional; without it, condition stays null.
        if (transform.FindChild("ConditionNode") != null)
        {
            UITexture conditionIcon = transform.FindChild("ConditionNode/Texture").GetComponent<UITexture>();
            condition = transform.FindChild("ConditionNode/Label").GetComponent<UILabel>();
            TexTexture tmpTextur = Singleton<TextureAtlasMG>.Ins.getTextureByName("shade", "iconatlas", null);
            tmpTextur.setUITexture(conditionIcon);
        }    
    }

    public void SetConditionActive(bool active) 
    {
        if (transform.FindChild("ConditionNode") != null)
        {
            transform.FindChild("ConditionNode").gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// 设置物品数据 修改为指定id
    /// </summary>
    public virtual void SetItemID(int Price,HonourShopListConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_challengeShopListConfig = config;
        // Only this overload writes condition.text, so it needs a prefab with a ConditionNode;
        // otherwise condition is null here.
        condition.text = Localization.instance.Get(config.UlockTxt);
        // The lock overlay shows when the player's arena group is below config.Ulock, e.g. group 3
        // against Ulock 5 shows it and group 5 hides it; with no arena info loaded, the overlay
        // keeps its current state.
        if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo!=null)
        {
            if (Singleton<DataCenter>.Ins.m_ChallengeData.myArenaInfo.group >= config.Ulock)
            {
                SetConditionActive(false);
            }
            else
            {
                SetConditionActive(true);
            }
        }


        // A bought entry hides the button and price and shows the HasBuy marker; an unbought entry
        // does the reverse.
        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }
    }
    /// <summary>
    /// 设置物品数据 修改为指定id
    /// </summary>
    public virtual void SetItemID(int Price, ExpeditionShopConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_yuanzhengShopListConfig = config;

        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }
    }
    /// <summary>
    /// 设置物品数据 修改为指定id
    /// </summary>
    public virtual void SetItemID(int Price, CrusadeShopConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_ArcadeShopListConfig = config;

        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }
    }
    /// <summary>
    /// 设置物品数据 修改为指定id
    /// </summary>
    public virtual void SetItemID(int Price, JuedouShopConfig config)
    {
        m_ItemID = config.ItemID;
        m_iPrice = Price;
        m_coliseumShopListConfig = config;
        if (HasBought(config.ID))
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }
    }

    /// <summary>
    /// Scans the purchase list for a matching shop config ID and stops at the first match; it
    /// returns false while no purchase data exists.
    /// </summary>
    static bool HasBought(int shopConfigId)
    {
        if (Singleton<DataCenter>.Ins.m_AshopData == null)
        {
            return false;
        }

        foreach (AshopItem item in Singleton<DataCenter>.Ins.m_AshopData.list)
        {
            if (item.shoptid == shopConfigId)
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// 设置物品数据 直接设置
    /// </summary>
    public virtual void SetItemID(MshopItem item, int Price, MysteryShopListConfig config)
    {
        m_Item = item;
        m_ItemID = item.itemtid;
        m_iPrice = Price;
        m_MysteryShopListConfig = config;

        // isbuy 2 shows the bought marker and 1 shows the buy button; any other value leaves the
        // three nodes as the slot last had them, which matters when a slot is reused.
        if (item.isbuy == 2)
        {
            Button.SetActive(false);
            PriceNode.SetActive(false);
            HasBuy.SetActive(true);
        }
        else if (item.isbuy == 1)
        {
            Button.SetActive(true);
            PriceNode.SetActive(true);
            HasBuy.SetActive(false);
        }
    }


    /**
     * @brief   购买物品
     */
    public virtual void OnClickBuyItem()
    {
        //nParameter1（把当前格子传过去）
        if (m_OnBuyItemClickDele != null)
        {
            // Passes the slot itself, so the handler can read m_ItemID, m_iPrice and the stored
            // config.
            m_OnBuyItemClickDele.Invoke(this);
        }

    }

    /**
     * @brief 打开物品详情界面
     */
    public virtual void OnClick()
    {
        // Opens a modal detail popup for m_ItemID, labelled with the localized shop-buy text, and
        // moves it to y = 210.
        GameObject itemStatices = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
        itemStatices.GetComponent<ItemStaticInfoScript>().SetItemInfo(m_ItemID,0,null,null,Localization.instance.Get("Button_Shop_Buy"),string.Empty);
        itemStatices.GetComponent<ItemStaticInfoScript>().SetPosition(new Vector3(0,210,0));

        UnityUtility.PlayButtonClickSound();
    }

    void Update()
    {

    }
}
