/*
 * Runs a five-slot equipment combine panel. Items picked in the bag, or dropped on the big slot or
 * a single resource slot, go into resource slots, and their IDs are tracked in _resourceList. Once
 * five are present, the button is enabled and the gold price is shown. A click checks gold, stores
 * the price, spins the rotation and sends a combine request. The Synthesis_Finish notification
 * then charges that price, deletes the five items, empties the slots and puts the new item in the
 * product slot. Start must find the bag panel and hook the listeners before any handler can run;
 * OnDestroy unhooks them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EquipSynthesisLogic : MonoBehaviour
{
    public GameObject SynthesisBtnGO;
    public TweenRotationEx SynthieseRotation;
    public UILabel CombinePriceLabel;
    public GameObject MoneyIcon;
    public GameObject ResourseSlotBig;

    /// <summary>
    /// Found by object name in Start, not set in the inspector.
    /// </summary>
    private BagUiScript BagUILogic;
    private UIButton _synthesisBtn;
    private ClickableSlotLogic _productSlot;
    /// <summary>
    /// Item IDs now in the resource slots; it decides when the button is enabled and which IDs are
    /// sent in the request.
    /// </summary>
    private List<int> _resourceList = new List<int>();
    /// <summary>
    /// Written when a combine request is sent and read when the finish notification arrives.
    /// </summary>
    private int _pendingCost;
    /// <summary>
    /// Five slots, matching the five item fields of the combine request.
    /// </summary>
    private ClickableSlotLogic[] _resouceSlots = new ClickableSlotLogic[5];

    void Start()
    {
        UIEventListener.Get(SynthesisBtnGO).onClick = OnSynthesisBtnClicked;
        UIEventListener.Get(ResourseSlotBig).onDrop = OnItemDroppedOnBigSlot;
        _synthesisBtn = SynthesisBtnGO.GetComponent<UIButton>();
        // The bag panel instance must already exist under this name when Start runs; otherwise
        // Find returns null and GetComponent throws.
        BagUILogic = GameObject.Find("BagPanel1(Clone)").GetComponent<BagUiScript>();
        SynthieseRotation.onFinished = OnSynthieseAnimationFinished;
        BagUILogic.onItemSelected += AddSynthesisResource;
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, DeleteSynthesisResource);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Synthesis_Finish, OnSynthesisFinish);
        findResourceSlot();
        refreshSynthesisBtn();
        BagUILogic.ChangeBagLaber(0);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, DeleteSynthesisResource);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Synthesis_Finish, OnSynthesisFinish);
        BagUILogic.onItemSelected -= AddSynthesisResource;
        SynthieseRotation.onFinished = null;
    }

    private void findResourceSlot()
    {
        // Slots are found under SynthesisArea/ResourceArea as ResourseSlot1 to ResourseSlot5, and
        // each gets its 0-based index as grid id.
        for ( int i = 0; i < _resouceSlots.Length; i++ )
        {
            string name = "ResourseSlot" + ( i + 1 ).ToString();
            _resouceSlots [ i ] = transform.FindChild ( "SynthesisArea" ).FindChild ( "ResourceArea" ).FindChild ( name ).GetComponent<ClickableSlotLogic> ();
            _resouceSlots [ i ].onItemClicked += DeleteSynthesisResource;
            _resouceSlots [ i ].onItemDropped += AddSynthesisResource;
            _resouceSlots [ i ].SetGridId ( i );
            _resouceSlots[i].GridType = SlotType.Synthiese;
            _resouceSlots[i].IsSmallIcon = true;
        }
        _productSlot = transform.FindChild("SynthesisArea").FindChild("ProductSlot").GetComponent<ClickableSlotLogic> ();
        // Clicking the product slot sends the finished item back to the bag.
        _productSlot.onItemClicked += ReturnProdect;
        _productSlot.IsSmallIcon = true;
    }

    /// <summary>
    /// The dragged bag item is removed from the bag only if a free resource slot accepted it.
    /// </summary>
    private void OnItemDroppedOnBigSlot(GameObject go, GameObject draggedObject)
    {
        ClickableSlotLogic slot = draggedObject.GetComponent<ClickableSlotLogic>();
        if (AddSynthesisResource(slot))
        {
            BagUILogic.DeleteBagItem(slot);
        }
    }

    /// <summary>
    /// Puts the item in the first empty resource slot and returns true. It returns false if the
    /// item is not allowed or all five slots are full. The sound plays even when the item is
    /// rejected. Example: slots 0 and 1 are full and 2 is empty, so the item lands in slot 2.
    /// </summary>
    public bool AddSynthesisResource(ClickableSlotLogic slot)
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
        if (!CanEquipSynthiese(slot ) )
        {
            return false;
        }
        // A finished product still waiting in the product slot goes back to the bag before a new
        // combine starts.
        ReturnProdect ( _productSlot );
        for ( int i = 0; i < _resouceSlots.Length; i++ )
        {
            if ( !_resouceSlots [ i ].HasItem () )
            {
                _resouceSlots [ i ].SetItemData ( slot.ItemId );
                _resourceList.Add ( slot.ItemId );
                refreshSynthesisBtn ();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Handles a drop onto resource slot slotIndex. A drag from another resource slot swaps or
    /// moves items between slots, and the list is unchanged because the set of items stays the
    /// same. A drag of a "Slot"-tagged bag item replaces or fills the target slot and updates the
    /// bag. Any other source only refreshes the button.
    /// </summary>
    public void AddSynthesisResource(ClickableSlotLogic slot,int slotIndex)
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
        if (!CanEquipSynthiese(slot ) )
        {
            return;
        }

        if ( slot.GridType == SlotType.Synthiese )
        {
            if ( _resouceSlots [ slotIndex ].HasItem () )
            {
                // Swap example: dragged slot holds 12, target holds 40; afterwards the dragged
                // slot holds 40 and the target holds 12.
                int tempItemId = slot.ItemId;
                slot.SetItemData ( _resouceSlots [ slotIndex ].ItemId );
                _resouceSlots [ slotIndex ].SetItemData ( tempItemId );
            }
            else
            {
                _resouceSlots [ slotIndex ].SetItemData ( slot.ItemId );
                slot.ResetItemData ();
            }
        }
        else if ( slot.gameObject.tag == "Slot" )
        {
            ReturnProdect (_productSlot);
            if ( _resouceSlots [ slotIndex ].HasItem () )
            {
                int tempItemId = _resouceSlots [ slotIndex ].ItemId;
                // List.Remove takes out only the first matching ID, so one copy of the replaced
                // item leaves the list.
                _resourceList.Remove ( _resouceSlots [ slotIndex ].ItemId );
                _resouceSlots [ slotIndex ].SetItemData ( slot.ItemId );
                _resourceList.Add ( slot.ItemId );
                // The replaced item goes back to the bag in place of the dragged one.
                BagUILogic.changeBagItem ( tempItemId, slot );
            }
            else
            {
                _resouceSlots [ slotIndex ].SetItemData ( slot.ItemId );
                _resourceList.Add ( slot.ItemId );
                BagUILogic.DeleteBagItem ( slot );
            }
        }

        refreshSynthesisBtn();
    }

    /// <summary>
    /// Reached by slot clicks and by the Discharge_Equip_Item notification. The product slot is
    /// simply returned to the bag and the button is not refreshed, since the product is not
    /// counted. A resource slot is emptied only if its ID is still in the list.
    /// </summary>
    public void DeleteSynthesisResource(ClickableSlotLogic slot)
    {
        if ( slot == _productSlot )
        {
            BagUILogic.AddBagItem ( slot.ItemId, true );
            slot.ResetItemData ();
            return;
        }
        else if ( _resourceList.Contains ( slot.ItemId ) )
        {
            BagUILogic.AddBagItem ( slot.ItemId, true );
            _resourceList.Remove ( slot.ItemId );
            slot.ResetItemData ();
        }
        refreshSynthesisBtn ();
    }

    public void ReturnProdect(ClickableSlotLogic slot)
    {
        // An ItemId of zero or less counts as empty, so nothing is added to the bag.
        if ( slot.ItemId > 0 )
        {
            BagUILogic.AddBagItem ( slot.ItemId, true );
            slot.ResetItemData ();
        }
    }

    /// <summary>
    /// Order matters here. The resources are deleted while _resourceList still holds them, and only
    /// then is the list cleared. The product is shown after the refresh has disabled the button.
    /// The alert text uses the new item's name, looked up in player data by newItemId.
    /// </summary>
    public void OnSynthesisFinish(int newItemId)
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
        // The cost is the price recorded when the combine request was sent.
        int cost = _pendingCost;
        // The change is sent as a negative amount, e.g. a stored price of 300 gives -300.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -cost);
        foreach ( int id in _resourceList )
        {
            // Each ID in the list removes one unit of that item from player data.
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(id, 1);
        }

        for ( int i = 0; i < _resouceSlots.Length; i++ )
        {
            _resouceSlots[i].ResetItemData();
        }

        _resourceList.Clear();
        refreshSynthesisBtn();

        _productSlot.SetItemData ( newItemId,1 );

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert ( ProvisoAlertType.kProvisoNoneAlert,
                                                        GameAlertType.kPopWithCombatEventData,
                                                        MsgAlertType.kNone,
                                                        new CombatEventData ( 210100009,
                                                                              Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas [ newItemId ]._name,
                                                                              false,
                                                                              false ) );
    }

    /// <summary>
    /// Returns every shown item to the bag and empties _resourceList.
    /// </summary>
    public void ClearAllSlots()
    {
        if ( _productSlot.ItemId > 0 )
        {
            BagUILogic.AddBagItem ( _productSlot.ItemId, true );
            _productSlot.ResetItemData ();
        }

        foreach ( ClickableSlotLogic slot in _resouceSlots )
        {
            if ( slot.ItemId > 0)
            {
                BagUILogic.AddBagItem ( slot.ItemId, true );
                slot.ResetItemData ();
            }
        }
        _resourceList.Clear();
        refreshSynthesisBtn();
    }
    private void refreshSynthesisBtn()
    {
        // The price is computed only when five items are present, so GetCombinePrice always prices
        // a full set from here.
        if (_resourceList.Count >= 5)
        {
            _synthesisBtn.isEnabled = true;
            CombinePriceLabel.text = GetCombinePrice().ToString();
            MoneyIcon.SetActive(true);
        }else if(_resourceList.Count < 5)
        {
            _synthesisBtn.isEnabled = false;
            CombinePriceLabel.text = String.Empty;
            MoneyIcon.SetActive(false);
        }
    }

    private void OnSynthesisBtnClicked(GameObject go)
    {
        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav");
        // The price is computed again now; the button is enabled only with five items, so indexes
        // 0 to 4 below are filled.
        int cost = GetCombinePrice();
        if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, cost))
        {
            PlaySynthieseAnimation();
            // Stored before the request is sent, so OnSynthesisFinish charges this exact amount;
            // no gold is taken at this point.
            _pendingCost = cost;

            Cmd.MakeEquip_Request request = new Cmd.MakeEquip_Request();
            request.itemidx_1 = _resourceList[0];
            request.itemidx_2 = _resourceList[1];
            request.itemidx_3 = _resourceList[2];
            request.itemidx_4 = _resourceList[3];
            request.itemidx_5 = _resourceList[4];
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.MakeEquip_Request>(Net.NetProtocol.CP_MAKE_EQUIP, request);
        }
    }

    private void PlaySynthieseAnimation()
    {
        SynthieseRotation.ResetAnimation();
    }

    private void OnSynthieseAnimationFinished()
    {

    }

    private bool CanEquipSynthiese(ClickableSlotLogic slot)
    {
        // Item data is read by the slot's ItemId, so the ID must exist in m_ItemDatas.
        int itemType = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ slot.ItemId ]._type;

        //武器类型在1-5才能放入
        if ( itemType < 1 || itemType > 5 )
        {
            return false;
        }

        // Quality 4 or higher shows an alert and is rejected; e.g. type 3 with quality 4 returns
        // false.
        if ( Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas [ slot.ItemId ]._quality >= 4 )
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert ( ProvisoAlertType.kProvisoNoneAlert,
                                                            GameAlertType.kPopNormal,
                                                            MsgAlertType.kNone,
                                                            new CombatEventData ( 210100018 ) );
            return false;
        }


        return true;
    }

    /// <summary>
    /// Sums a weight per item by its config quality: quality 1 adds 1, 2 adds 5, 3 adds 15, and any
    /// other adds nothing. The sum is added to 230000000 to give the key of an equip config, whose
    /// CombineGold is the price. Example: three quality-1 and two quality-3 items give 3 + 30 = 33,
    /// so the key is 230000033. Five items of quality 1 to 3 give sums from 5 to 75.
    /// </summary>
    private int GetCombinePrice()
    {
        int price = 0;
        for(int i = 0; i < _resourceList.Count; i ++)
        {
            int itemConfigID = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_resourceList[i]]._ConfigId;
            int itemQuality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemConfigID).Quality;
            switch (itemQuality)
            {
                case 1 : 
                    price += 1;
                    break;
                case 2:
                    price += 5;
                    break;
                case 3:
                    price += 15;
                    break;
            }

        }
        int equipConfigId = 230000000 + price;
        return Singleton<ConfigMG>.Ins.m_EquipTable.GetConfigByKey(equipConfigId).CombineGold;
    }
}
