/*
 * Runs a five-slot combine panel. Items picked in the bag panel set in the inspector, or dropped
 * on the big slot or a single resource slot, fill the resource slots, and their IDs are kept in
 * _resourceList. With five items the button is enabled and the gold price is shown. A click checks
 * gold, stores the price, spins the rotation and sends a combine request. The Synthesis_Finish
 * notification charges the stored price, deletes the items, clears the slots and shows the new
 * item in the product slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SynthesisLogic : MonoBehaviour
{
    public GameObject SynthesisBtnGO;
    public TweenRotationEx SynthieseRotation;
    public BagUiScript BagUILogic;
    public UILabel CombinePriceLabel;
    public GameObject MoneyIcon;
    public GameObject ResourseSlotBig;

    private UIButton _synthesisBtn;
    private ClickableSlotLogic _productSlot;
    /// <summary>
    /// IDs in the resource slots; five entries enable the button and fill the request.
    /// </summary>
    private List<int> _resourceList = new List<int> ();
    private ClickableSlotLogic[] _resouceSlots = new ClickableSlotLogic[5];
    /// <summary>
    /// Set when the request is sent and used when the finish notification arrives.
    /// </summary>
    private int _pendingCost;

    void Start ()
    {
        UIEventListener.Get ( SynthesisBtnGO ).onClick = OnSynthesisBtnClicked;
        UIEventListener.Get ( ResourseSlotBig ).onDrop = OnItemDroppedOnBigSlot;
        _synthesisBtn = SynthesisBtnGO.GetComponent<UIButton> ();
        SynthieseRotation.onFinished = OnSynthieseAnimationFinished;
        BagUILogic.onItemSelected += AddSynthesisResource;
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic> ( AllEvent.Discharge_Equip_Item, DeleteSynthesisResource );
        Singleton<NotificationMG>.Ins.AddListener<int> ( AllEvent.Synthesis_Finish, OnSynthesisFinish );
        findResourceSlot();
        refreshSynthesisBtn ();
    }

    void OnDestroy ()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic> ( AllEvent.Discharge_Equip_Item, DeleteSynthesisResource );
        Singleton<NotificationMG>.Ins.RemoveListener<int> ( AllEvent.Synthesis_Finish, OnSynthesisFinish );
    }

    private void findResourceSlot ()
    {
        for ( int i = 0; i < _resouceSlots.Length; i++ )
        {
            string name = "ResourseSlot" + ( i + 1 ).ToString ();
            // Slots are found by global object name, ResourseSlot1 to ResourseSlot5, and each gets
            // its 0-based index as grid id.
            _resouceSlots [ i ] = GameObject.Find ( name ).GetComponent<ClickableSlotLogic> ();
            _resouceSlots [ i ].onItemClicked += DeleteSynthesisResource;
            _resouceSlots [ i ].onItemDropped += AddSynthesisResource;
            _resouceSlots [ i ].SetGridId ( i );
            _resouceSlots[i].GridType = SlotType.Synthiese;
            _resouceSlots[i].IsSmallIcon = true;
        }
        _productSlot = GameObject.Find ( "ProductSlot" ).GetComponent<ClickableSlotLogic> ();
        // Clicking the product slot returns the finished item to the bag.
        _productSlot.onItemClicked += ReturnProdect;
        _productSlot.IsSmallIcon = true;
    }

    private void OnItemDroppedOnBigSlot(GameObject go, GameObject draggedObject)
    {
        ClickableSlotLogic slot = draggedObject.GetComponent<ClickableSlotLogic>();
        // The bag item is removed only if a free resource slot took it.
        if (AddSynthesisResource(slot))
        {
            BagUILogic.DeleteBagItem(slot);
        }
    }

    /// <summary>
    /// Puts an allowed item in the first empty resource slot and returns true; it returns false if
    /// the item is rejected or all five slots are full.
    /// </summary>
    public bool AddSynthesisResource ( ClickableSlotLogic slot )
    {
        if ( !CanEquipSynthiese ( slot ) )
        {
            return false;
        }
        // A product still shown from the last combine goes back to the bag first.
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
    /// Handles a drop on resource slot slotIndex. A drag from another resource slot swaps or moves
    /// items, and the list is unchanged. A "Slot"-tagged bag item replaces or fills the target and
    /// updates the bag. Any other source only refreshes the button.
    /// </summary>
    public void AddSynthesisResource ( ClickableSlotLogic slot, int slotIndex )
    {
        if ( !CanEquipSynthiese ( slot ) )
        {
            return;
        }

        if ( slot.GridType == SlotType.Synthiese )
        {
            if ( _resouceSlots [ slotIndex ].HasItem () )
            {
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
                // Remove takes out only the first matching ID.
                _resourceList.Remove ( _resouceSlots [ slotIndex ].ItemId );
                _resouceSlots [ slotIndex ].SetItemData ( slot.ItemId );
                _resourceList.Add ( slot.ItemId );
                // The item that was in the target slot returns to the bag in place of the dragged
                // one.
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
    /// The product slot is returned to the bag without a button refresh. A resource slot is emptied
    /// only while its ID is in the list.
    /// </summary>
    public void DeleteSynthesisResource ( ClickableSlotLogic slot )
    {
        if ( slot == _productSlot )
        {
            BagUILogic.AddBagItem ( slot.ItemId,true );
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

    public void ReturnProdect ( ClickableSlotLogic slot )
    {
        // Only IDs above zero count as a held item.
        if ( slot.ItemId > 0 )
        {
            BagUILogic.AddBagItem ( slot.ItemId, true );
            slot.ResetItemData ();
        }
    }

    public void OnSynthesisFinish ( int newItemId )
    {
        // The price is the one computed when the combine request was sent.
        int cost = _pendingCost;
        Singleton<NotificationMG>.Ins.Broadcast<int> ( AllEvent.Player_Gold_Change, -cost );
        // Deletion reads _resourceList, so it must come before Clear; each ID removes one unit.
        foreach ( int id in _resourceList )
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID ( id, 1 );
        }

        for ( int i = 0; i < _resouceSlots.Length; i++ )
        {
            _resouceSlots [ i ].ResetItemData ();
        }

        _resourceList.Clear ();
        refreshSynthesisBtn ();

        // The product is set after the refresh, so it never counts toward the five resources.
        _productSlot.SetItemData ( newItemId, 1 );

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert ( ProvisoAlertType.kProvisoNoneAlert,
                                                        GameAlertType.kPopNormal,
                                                        MsgAlertType.kNone,
                                                        new CombatEventData ( 210100009 ) );
    }

    private void refreshSynthesisBtn ()
    {
        // The price is computed only when five items are present.
        if ( _resourceList.Count >= 5 )
        {
            _synthesisBtn.isEnabled = true;
            CombinePriceLabel.text = GetCombinePrice ().ToString ();
            MoneyIcon.SetActive ( true );
        }
        else if ( _resourceList.Count <= 4 )
        {
            _synthesisBtn.isEnabled = false;
            CombinePriceLabel.text = String.Empty;
            MoneyIcon.SetActive ( false );
        }
    }

    private void OnSynthesisBtnClicked ( GameObject go )
    {
        int cost = GetCombinePrice ();
        Debug.Log ( cost );
        if ( Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox ( ResourceType.GOLD, cost ) )
        {
            // The price is stored before sending, so the finish handler charges what was shown; no
            // gold is taken here.
            _pendingCost = cost;
            PlaySynthieseAnimation ();

            Cmd.MakeEquip_Request request = new Cmd.MakeEquip_Request ();
            // The button is enabled only with five items, so indexes 0 to 4 are filled.
            request.itemidx_1 = _resourceList [ 0 ];
            request.itemidx_2 = _resourceList [ 1 ];
            request.itemidx_3 = _resourceList [ 2 ];
            request.itemidx_4 = _resourceList [ 3 ];
            request.itemidx_5 = _resourceList [ 4 ];
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.MakeEquip_Request> ( Net.NetProtocol.CP_MAKE_EQUIP, request );
        }
    }

    private void PlaySynthieseAnimation ()
    {
        SynthieseRotation.ResetAnimation ();
    }

    private void OnSynthieseAnimationFinished ()
    {

    }

    private bool CanEquipSynthiese ( ClickableSlotLogic slot )
    {
        int itemType = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ slot.ItemId ]._type;

        //武器类型在1-5才能放入
        if ( itemType < 1 || itemType > 5 )
        {
            return false;
        }

        // Quality 4 or more pops an alert and is rejected.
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
    /// Adds 1, 5 or 15 per item of config quality 1, 2 or 3; other qualities add nothing. The key
    /// is 230000000 plus the sum. Example: five quality-2 items give 25, so the key is 230000025,
    /// and that equip config's CombineGold is returned.
    /// </summary>
    private int GetCombinePrice ()
    {
        int price = 0;
        for ( int i = 0; i < _resourceList.Count; i++ )
        {
            int itemConfigID = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas [ _resourceList [ i ] ]._ConfigId;
            int itemQuality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey ( itemConfigID ).Quality;
            switch ( itemQuality )
            {
                case 1:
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
        return Singleton<ConfigMG>.Ins.m_EquipTable.GetConfigByKey ( equipConfigId ).CombineGold;
    }
}
