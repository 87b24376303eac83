/*
 * Collects every owned item whose config marks it sellable, lists them in a modal panel with their
 * total sale value, and sends one sell request for all of them when the player confirms.
 * SellGarbageItem is the static entry point: it builds the list and opens the panel only when the
 * list is non-empty. When the server reports success through the notification manager, the panel
 * broadcasts the summed gold gain, removes the sold stacks from player data and closes itself. The
 * success listener is added in Awake and removed in OnDestroy, so it lives exactly as long as the
 * panel object.
 */
using UnityEngine;
using System.Collections.Generic;

public class GarbageSellPanelLogic : MonoBehaviour
{
    public UILabel TitleLabel;

    public GameObject GridLayer;
    public UILabel CostLabel;
    public UILabel CostValueLabel;
    public GameObject SellBtn;
    public UILabel SellBtnLabel;
    /// <summary>
    /// Summed in setSellItemData and broadcast as the gold gain on success; nothing in the class
    /// resets it.
    /// </summary>
    private int currentSellPrice;

    private List<ItemConfig> mToBeSellItemList;

    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Sell_Bag_Item_Success, onSellItemSuccessful);
        UIEventListener.Get(SellBtn).onClick = onSellBtnClick;
        setTextInitial();
    }

    // Use this for initialization
    void Start()
    {

    }
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Sell_Bag_Item_Success, onSellItemSuccessful);
    }

    public static void SellGarbageItem()
    {
        List<ItemConfig> needToBeSellItemList = new List<ItemConfig>();
        foreach (ItemData itemData in Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.Values)
        {
            ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemData._ConfigId);

            // Items with no config entry are logged by item id and skipped, so one bad entry does
            // not stop the scan.
            if (itemConfig == null)
            {
                DebugEx.Info(itemData._itemId.ToString());
                continue;
            }           

            // Only an IfSell value of exactly 1 puts the item in the sell list.
            if (itemConfig.IfSell == 1)
            {
                needToBeSellItemList.Add(itemConfig);
            }
        }
        if (needToBeSellItemList.Count > 0)
        {
            GameObject storePanel = UiFactory.Ins.ShowModalUI(UiPrefabName.GarbageSellPanel, false, UIEffectType.None);
            storePanel.GetComponent<GarbageSellPanelLogic>().setGarbageSellItemData(needToBeSellItemList);
        }
    }


    public void setGarbageSellItemData(List<ItemConfig> needToBeSellItemList)
    {
        setSellItemData(needToBeSellItemList);
    }


    void setTextInitial()
    {
        TitleLabel.text = Localization.instance.Get("Shop_006");
        CostLabel.text = Localization.instance.Get("Shop_007");
        SellBtnLabel.text = Localization.instance.Get("Shop_008");
    }

    void setSellItemData(List<ItemConfig> needToBeSellItemList)
    {
        mToBeSellItemList = needToBeSellItemList;
        UIGrid UIItemGrid = GridLayer.GetComponent<UIGrid>();

        GameObject tmpSolt = Resources.Load("Prefab/UI/BenefitActivity/item") as GameObject;

        foreach (ItemConfig itemConfig in needToBeSellItemList)
        {
            // The player's item is looked up by the config ID; the dictionary indexer throws if no
            // entry has that key.
            ItemData tmpItemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemConfig.ID];
            GameObject shopItem = NGUITools.AddChild(GridLayer, tmpSolt);
            shopItem.GetComponent<itemLogic>().setIconState(itemConfig, tmpItemData.itemnum);
            // Adds sell price times stack count, e.g. price 5 with 3 held adds 15 to the total
            // shown below.
            currentSellPrice += tmpItemData._sellPrice * tmpItemData.itemnum;
        }

        CostValueLabel.text = currentSellPrice.ToString();


        // Lays out the children just added so the grid shows them in order.
        UIItemGrid.Reposition();
    }
    void onSellItemSuccessful()
    {
        // Gold is credited with the total computed when the list was shown, not recomputed from
        // current stacks.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, currentSellPrice);

        foreach (ItemConfig itemConfig in mToBeSellItemList)
        {
            ItemData tmpItemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemConfig.ID];
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(itemConfig.ID, tmpItemData.itemnum);
        }

        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    void onSellBtnClick(GameObject obj)
    {
        // Bundles each listed item with its current stack count into one request; the items leave
        // local data only after the success event arrives.
        Cmd.StoreItemList_Request requestMessage = new Cmd.StoreItemList_Request();
        foreach (ItemConfig itemConfig in mToBeSellItemList)
        {
            ItemData tmpItemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemConfig.ID];
            Cmd.StoreItem_Request tmpRequest = new Cmd.StoreItem_Request();
            tmpRequest.templateidx = itemConfig.ID;
            tmpRequest.itemnum = tmpItemData.itemnum;
            requestMessage.item_list.Add(tmpRequest);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.StoreItemList_Request>(Net.NetProtocol.CP_SELL_ITEM, requestMessage);
    }
}
