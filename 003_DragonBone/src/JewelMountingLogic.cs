/*
 * Runs the gem mounting panel, where the player drags gems from the bag into the three sockets of
 * one selected piece of equipment and can pull mounted gems back out for a gold fee. selectEquip
 * must run before any other action, because every handler reads the equipment's hole array through
 * thisEquiptItemId. A drop goes through OnGemMount, which sends a mount request; an unmount goes
 * through OnGemRemove, an optional confirmation dialog, and then an unmount request. Server
 * replies come back as notification events, and their handlers update the local hole array, the
 * bag and the slot icons. Dropping a gem onto an occupied socket first unmounts the old gem, then
 * mounts the new one from the unmount reply handler.
 */
using System;
using UnityEngine;
using Net;
using Cmd;

public class JewelMountingLogic : MonoBehaviour
{
	public BagUiScript BagUILogic;
	/// <summary>
	/// Slot i shows hole i of the equipment's _hole array, which is 0-based, while the hole ids
	/// sent to the server are 1-based.
	/// </summary>
	private ClickableSlotLogic[] _gemMountSlots = new ClickableSlotLogic[3];
	/// <summary>
	/// Bag slot the dragged gem came from; it is used to re-mount after a swap and to delete the
	/// bag entry after a successful mount.
	/// </summary>
	private ClickableSlotLogic thisBagSlot;
	/// <summary>
	/// Shared by the info popup and the removal flow: OnReadGem sets it too, and the unmount
	/// request and its reply both read it later.
	/// </summary>
	private ClickableSlotLogic _currentRemovedGem;
	/// <summary>
	/// Item id of the gem in the pending mount request, kept for the server reply handler.
	/// </summary>
	private int _currenMountinGemId;
	/// <summary>
	/// 1-based hole id of the pending mount, so the reply handler subtracts one before indexing.
	/// </summary>
	private int _currentMountingGemIndex;
	/// <summary>
	/// Fee of the pending unmount, broadcast as a negative gold change once the server confirms.
	/// </summary>
	private int _unmountingPrice;
	private int thisEquiptItemId;
	/// <summary>
	/// Set only when a gem is dropped on an occupied socket; it skips the unmount confirmation and
	/// triggers a re-mount after the unmount reply.
	/// </summary>
	private bool _isGemUnMountAndMountDirect;

	void Awake()
	{
		// Equipment discharge and unmount start both lead into the same removal path; OnDestroy
		// removes these same four listeners.
		Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, OnItemRemove);
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gem_Mounting_Finish, OnGemMountSrvReturnSuccess);
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Gem_UnMounting_Finish, OnGemUnMountSrvReturnSuccess);
		Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Gem_UnMounting_Start, OnGemRemove);

		// Load datas
		SetData();
	}

	// Use this for initialization
	void Start()
	{
	}

	void OnDestroy()
	{
		// Leaving the panel clears the blacksmith inlay state.
		Singleton<SystemMG>.Ins.SetBlacksmithIsInlay(false);
		Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Discharge_Equip_Item, OnItemRemove);
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Gem_Mounting_Finish, OnGemMountSrvReturnSuccess);
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Gem_UnMounting_Finish, OnGemUnMountSrvReturnSuccess);
		Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Gem_UnMounting_Start, OnGemRemove);
	}

	void OnDisable()
	{
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.SystemGemMount, null, EventHandleType.InUpdate);
	}

	void OnEnable()
	{
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.SystemGemMount, EventHandleType.Immediately, EventHandleType.InUpdate);
	}

	/// <summary>
	/// Sets the data.
	/// </summary>
	private void SetData()
	{
		for (int i=0;i<_gemMountSlots.Length;i++)
		{
			string slotName = "GemSlot"+(i+1).ToString();
			// Each slot is found by name under GemSlotArea as GemSlot1 to GemSlot3; its grid id is
			// its index, which later indexes _hole.
			_gemMountSlots[i] = transform.FindChild("GemSlotArea").FindChild(slotName).GetComponent<ClickableSlotLogic>();
			_gemMountSlots[i].onItemClicked +=OnReadGem;
			_gemMountSlots[i].onItemDropped += OnGemMount;
            _gemMountSlots[i].SetGridId(i);
            // 设置宝石槽图标类型
            _gemMountSlots[i].IsSmallIcon = true;
            _gemMountSlots[i].isNoQuality = true;
		}
	}

	/// <summary>
	/// Checks the if type match.
	/// </summary>
	/// <returns><c>true</c>, if if type match was checked, <c>false</c> otherwise.</returns>
	/// <param name="gemId">Gem identifier.</param>
	private bool CheckIfTypeMatch(int gemId)
	{
		// The gem config's SetType is a comma-separated list of equipment types the gem may be
		// mounted on.
		int itemId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[gemId]._ConfigId;
		string typeString = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId).SetType;
		string[] types = typeString.Split(',');

		itemId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId]._ConfigId;
		int equipType = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId).Type;
		// The duplicate check runs before the type check, so its alert takes priority over the
		// type mismatch alert.
		if (CheckIfHasMountSameGem(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[gemId]._ConfigId))
		{
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100087), null, null);
			return false;
		}

		for (int i=0;i<types.Length;i++)
		{
			// int.Parse throws if an entry isn't an integer; the gem is accepted on the first
			// entry equal to the equipment's Type.
			if (int.Parse(types[i]) == equipType)
			{
				return true;
			}
		}
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100024), null, null);
		return false;
	}

	/// <summary>
	/// Checks if it has mount same gem.
	/// </summary>
	/// <returns><c>true</c>, if if has mount same gem was checked, <c>false</c> otherwise.</returns>
	/// <param name="GemConfigId">Gem config identifier.</param>
	private bool CheckIfHasMountSameGem(int GemConfigId)
	{
		// Holes with a value above zero hold gem config ids; two configs count as the same gem
		// whenever their BasicAttribute values are equal, even if the ids differ.
		int[] mountGems = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId]._hole;
		for (int i=0;i<mountGems.Length;i++)
		{
			if (mountGems[i] >0)
			{
			    int basicAtt = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(mountGems[i]).BasicAttribute;
			    int otherBasicAtt = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(GemConfigId).BasicAttribute;
				if (basicAtt == otherBasicAtt)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Refreshs the gem slots.
	/// </summary>
	/// <param name="ItemId">Item identifier.</param>
	private void RefreshGemSlots(int ItemId)
	{
		// Hole values: -1 resets the slot with true, 0 resets it with false, and a positive value
		// is a config id whose icon is shown.
		int[] gems = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId]._hole;
		for (int i = 0;i<gems.Length;i++)
		{
			if (gems[i] == -1)
			{
				_gemMountSlots[i].ResetItemData(true);
				_gemMountSlots[i].GetComponent<BoxCollider>().enabled = true;
				continue;
			}
			if (gems[i] == 0)
			{
				 _gemMountSlots[i].ResetItemData(false);
				_gemMountSlots[i].GetComponent<BoxCollider>().enabled = true;
			}
			if (gems[i] >0)
			{
				_gemMountSlots[i].SetItemDataByConfigId(gems[i]);
				_gemMountSlots[i].GetComponent<BoxCollider>().enabled = true;
			}
		}
	}

	private void ClearGemSlot()
	{
	}
	/// <summary>
	/// Sends the gem mounting request.
	/// </summary>
	/// <param name="equipId">Equip identifier.</param>
	/// <param name="holeId">Hole identifier.</param>
	/// <param name="gemId">Gem identifier.</param>
	private void SendGemMountingRequest(int equipId, int holeId, int gemId)
	{
		EquipGem_Request request = new EquipGem_Request();
		request.equipidx = equipId;
		request.holeid = holeId;
		request.gemidx = gemId;
		// Stored before sending, because the success reply carries no data and the handler relies
		// on these fields.
		_currenMountinGemId = gemId;
	    _currentMountingGemIndex = holeId;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<EquipGem_Request>(NetProtocol.CP_EQUIP_GEM, request);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Show_Activity_Immediately);
	}

	/// <summary>
	/// Sends the gem un mounting request.
	/// </summary>
	/// <param name="equipId">Equip identifier.</param>
	/// <param name="holeId">Hole identifier.</param>
	/// <param name="gemId">Gem identifier.</param>
	private void SendGemUnMountingRequest(int equipId, int holeId, int gemId)
	{
		EquipGem_Request request = new EquipGem_Request();
		request.equipidx = equipId;
		// The slot grid id is 0-based, so one is added; only equipment and hole identify the gem
		// being removed.
		request.holeid =holeId+1;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<EquipGem_Request>(NetProtocol.CP_UNEQUIP_GEM, request);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Show_Activity_Immediately);
	}

	/// <summary>
	/// 选择装备
	/// </summary>
	/// <param name="itemId">Item identifier.</param>
	public void selectEquip(int itemId)
	{
		// Later handlers index the player's item data by this id, so it must be set before slots
		// are used.
		thisEquiptItemId = itemId;
		RefreshGemSlots(itemId);
	}

	/// <summary>
	/// Raises the item remove event.
	/// </summary>
	/// <param name="slot">Slot.</param>
	private void OnItemRemove(ClickableSlotLogic slot)
	{
	    OnGemRemove(slot);
	}

	/// <summary>
	/// Raises the read gem event.
	/// </summary>
	/// <param name="slot">Slot.</param>
	private void OnReadGem(ClickableSlotLogic slot)
	{
		// Empty slots open no popup.
		if (!slot.HasItem())
		{
			return;
		}

	    for (var i = 0; i < _gemMountSlots.Length; i++)
	    {
	        if (_gemMountSlots[i] == slot)
	        {
	            _currentRemovedGem = _gemMountSlots[i];
	        }
	    }

		_currentRemovedGem.SendMessage("OnSlotShine", true);
		GameObject itemInfoUI = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo);
		// Clicking outside the popup stops the shine on the slot picked here.
		itemInfoUI.GetComponentInChildren<CloseUIWhenClickOutside>().delOnclickOutside = CloseSlotShine;
		ItemStaticInfoScript itemInfoLogic = itemInfoUI.GetComponent<ItemStaticInfoScript>();
		itemInfoUI.GetComponent<ItemStaticInfoScript>().SetItemInfo(slot.ItemConfigId, 1, null, null);
		itemInfoLogic.SetPosition(transform.localPosition);
	}

	/// <summary>
	/// Closes the slot shine.
	/// </summary>
	private void CloseSlotShine()
	{
		_currentRemovedGem.SendMessage("OnSlotShine", false);
	}

	/// <summary>
	/// Raises the gem remove event.
	/// </summary>
	/// <param name="slot">Slot.</param>
	private void OnGemRemove(ClickableSlotLogic slot)
	{
		// A disabled slot also cancels a pending swap.
		if (slot.isDisable)
		{
			_isGemUnMountAndMountDirect = false;
		    return;
		}
        for (var i = 0; i < _gemMountSlots.Length; i++)
        {
            if (_gemMountSlots[i] == slot)
            {
                _currentRemovedGem = _gemMountSlots[i];
                var gemId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId]._hole[i];
                // Zero means an empty hole and -1 a locked one, so nothing is removed.
                if (gemId <= 0)
                {
                    return;
                }
                // Fee is twice the sell price, reduced by the VIP percent and truncated: sell
                // price 150 with a 20 percent reduction gives 150 * 2 * 0.8 = 240 gold.
                float percent = 100 - Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.GemMountCostReducePercent);
                percent /= 100f;
                _unmountingPrice = (int)(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(gemId).SellPrice * 2 * percent);
                var price = _unmountingPrice.ToString();
                // Shows its own box when gold is short, and drops any pending swap.
                if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, _unmountingPrice, true, 0, null))
                {
                    _isGemUnMountAndMountDirect = false;
                    return;
                }
                // During a swap the request is sent without asking.
                if (_isGemUnMountAndMountDirect)
                {
                    OnGemRemoveConfirm();
                    return;
                }
                // The dialog answers later, so OnGemRemoveConfirm reads the slot from
                // _currentRemovedGem rather than a local.
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000014, price, false, false), OnGemRemoveConfirm, null);
            }
        }
	}
    private void OnGemRemoveConfirm()
	{
        SendGemUnMountingRequest(thisEquiptItemId, _currentRemovedGem.GridID, _currentRemovedGem.ItemId);
	}

	/// <summary>
	/// Raises the gem mount event.
	/// </summary>
	/// <param name="slot">Slot.</param>
	/// <param name="slotIndex">Slot index.</param>
	private void OnGemMount(ClickableSlotLogic slot, int slotIndex)
	{
		// Cleared on entry so the re-mount issued after a swap does not loop; it is set again only
		// when the target socket is occupied.
		_isGemUnMountAndMountDirect = false;
		if (_gemMountSlots[slotIndex].isDisable)
		{
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100110), null, null);
			return;
		}

		int type = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._type;
		// Items whose _type isn't 6 are ignored without an alert.
		if (type != 6 )
		{
			return;
		}
		if (!CheckIfTypeMatch(slot.ItemId))
		{
			return;
		}
		if (_gemMountSlots[slotIndex].HasItem() )
		{
			// Swap: unmount first, and the unmount reply calls this method again with the saved
			// bag slot.
			_isGemUnMountAndMountDirect= true;
			OnGemRemove(_gemMountSlots[slotIndex]);
			thisBagSlot = slot;
		}
		else
		{
			thisBagSlot = slot;
			// Hole ids are 1-based; the socket icon is filled before the server answers.
			SendGemMountingRequest(thisEquiptItemId, slotIndex+1, slot.ItemId);
			_gemMountSlots[slotIndex].SetItemData( slot.ItemId);
		}
	}

    private void delBagItem()
	{
		// Deletes the bag entry only if the bag still lists that item id.
		if (thisBagSlot != null && BagUILogic.GetItemInforByItemId(thisBagSlot.ItemId) !=null)
			BagUILogic.DeleteBagItem(thisBagSlot);
	}

	/// <summary>
	/// Raises the gem mount srv return success event.
	/// </summary>
	private void OnGemMountSrvReturnSuccess()
	{
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100016), null, null);
        // Converts the 1-based hole id back to an index and stores the gem's config id, then
        // removes one of that gem from the player's items.
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId]._hole[_currentMountingGemIndex - 1] = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_currenMountinGemId]._ConfigId;
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(_currenMountinGemId, 1);
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath, false);
        UnityUtility.AddUiEffect("EffectGemInlay", _gemMountSlots[_currentMountingGemIndex - 1].gameObject);
        EventMG.GameEvent.PostEvent(GameEventType.FixJewelTimes, null, null, EventHandleType.InUpdate);
        // Listeners receive the id of the hero wearing the equipment.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Role_Equip_Change, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId].heroID);
        delBagItem();
    }

	/// <summary>
	/// Raises the gem un mount srv return success event.
	/// </summary>
	/// <param name="itemId">Item identifier.</param>
	private void OnGemUnMountSrvReturnSuccess(int itemId)
	{
		// The unmounted gem returns to the bag and its hole is cleared to 0, the empty value.
		BagUILogic.AddBagItem(itemId, true);
		_currentRemovedGem.ResetItemData(false);
		Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId]._hole[_currentRemovedGem.GridID] = 0;
		// 拔出宝石要扣钱
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -_unmountingPrice);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Role_Equip_Change, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[thisEquiptItemId].heroID);

		if (_isGemUnMountAndMountDirect)
		{
			// Completes a swap by mounting the dragged gem into the hole that is now empty.
			OnGemMount(thisBagSlot, _currentRemovedGem.GridID);
		}
	}
}
