/*
 * Runs the gem-combining panel. A gem arrives from the bag panel by selection or drop, and copies
 * of it fill up to three resource slots. Rate-boosting items can go into four additional slots. A
 * MakeGem request then goes to the server, and OnSynthesisFinish handles the reply, fills the
 * product slot and empties the inputs. _gemConfigId is set by GetGemCombineConfig and drives the
 * price label, the success-rate label and the request. With the VIP auto mode, a repeating invoke
 * refills the slots from the last source slot and sends again, but only after the previous reply
 * has arrived.
 */
using System.Collections.Generic;
using UnityEngine;
using Net;

public class JewelSynthesisLogic : MonoBehaviour 
{
	public UILabel PriceLabel;
	public UILabel SuccessRateLabel;
	public UILabel SuccessRateNaleLabel;
	public UILabel AdditiaonalLabel;
	public UIButton GemSynthesisBtn;
	public GameObject ResourseSlotBig;
	public UIButton AutoGemSynthBtn;

	private BagUiScript _bagUILogic;
	private ClickableSlotLogic _productSlot;
	private int _gemConfigId;
	/// <summary>
	/// Item ids of the gems in the three resource slots, in slot order. The synthesis button is
	/// enabled only when it holds three entries, and element 0 is the gem id sent in the request.
	/// </summary>
	private List<int> _resourceList = new List<int>();
	private ClickableSlotLogic[] _resouceSlots = new ClickableSlotLogic[3];
	private ClickableSlotLogic[] _additionResourceSlots = new ClickableSlotLogic[4];
	/// <summary>
	/// Bag slot the current gems were taken from. Auto mode refills the resource slots from it
	/// while its ItemId stays above 0.
	/// </summary>
	private ClickableSlotLogic _autoSynGemSlot;
	private bool _isAutoUpgrading;
	/// <summary>
	/// Set by OnSynthesisFinish in auto mode after a success or combine-failed reply.
	/// AutoGemSynthesis waits for it and clears it, so at most one request is outstanding per tick.
	/// </summary>
	private bool _isLastAutoUpgradSuccess;
	/// <summary>
	/// Seconds before the first auto tick and between later ticks of InvokeRepeating.
	/// </summary>
	private float _autoUpgradeInterval = 1f;

	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(GemSynthesisBtn.gameObject).onClick = OnSynthesisBtnClicked;
		UIEventListener.Get(AutoGemSynthBtn.gameObject).onClick = OnAutoSynthesisBtnClicked;
		UIEventListener.Get(ResourseSlotBig).onDrop = AddSynthesisResource;

		SuccessRateNaleLabel.text = Localization.instance.Get( "Gem_003" ) + ":";
		AdditiaonalLabel.text = Localization.instance.Get( "Gem_002" );

		// Needs the jewel bag panel instance to exist already when Start runs, because every add
		// and return of items goes through it.
		_bagUILogic = GameObject.Find("JewelBagPanel(Clone)").GetComponent<BagUiScript>();
		_bagUILogic.onItemSelected += this.AddSynthesisResource;

		Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>( AllEvent.Discharge_Equip_Item, DeleteSynthesisResource );

		// Only one of the two buttons is ever active, and refreshSynthesisBtn enables or disables
		// whichever one that is.
		if ( Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData( VIPDataType.GemAutoSynthesisOpen ) >= 1 )
		{
			GemSynthesisBtn.gameObject.SetActive( false );
			AutoGemSynthBtn.gameObject.SetActive( true );
		}
		else
		{
			GemSynthesisBtn.gameObject.SetActive( true );
			AutoGemSynthBtn.gameObject.SetActive( false );
		}

		// The slots must be found and wired before the button and labels are refreshed from their
		// contents.
		findResourceSlots();
		refreshSynthesisBtn();
		refreshLabel();

		_bagUILogic.ChangeBagLaber( 1 );
	}

	/// <summary>
	/// Drop handler for the big slot. Drags that carry no ClickableSlotLogic are ignored, and the
	/// index 0 passed on is not read by that overload.
	/// </summary>
	void AddSynthesisResource( GameObject go, GameObject draggedObject ) 
	{
        if (draggedObject.GetComponent<ClickableSlotLogic>() != null)
        {
            AddSynthesisResource(draggedObject.GetComponent<ClickableSlotLogic>(), 0);
        }
	}

	void OnDestroy()
	{
		_bagUILogic.onItemSelected -= this.AddSynthesisResource;
		Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>( AllEvent.Discharge_Equip_Item, DeleteSynthesisResource );
	}

	void OnDisable()
	{
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.SystemGemcombine, null, EventHandleType.InUpdate);
	}

	void OnEnable()
	{
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.SystemGemcombine, EventHandleType.Immediately, EventHandleType.InUpdate);
	}

	/// <summary>
	/// Both areas name their children ResourseSlot1..N under different parents. Each grid id is the
	/// 0-based array index, and AddSynthesisAdditionalRes uses that index as slotIndex.
	/// </summary>
	void findResourceSlots()
	{
		for ( int i = 0; i < _resouceSlots.Length; i++ )
		{
			string slotName = "ResourseSlot" + ( i + 1 ).ToString();
			_resouceSlots[ i ] = transform.FindChild( "ResourceArea" ).FindChild( slotName ).GetComponent<ClickableSlotLogic>();
			_resouceSlots[ i ].onItemClicked += this.DeleteSynthesisResource;
			_resouceSlots[ i ].onItemDropped += this.AddSynthesisResource;
			_resouceSlots[ i ].SetGridId( i );
			_resouceSlots[ i ].GridType = SlotType.Synthiese;
			_resouceSlots[ i ].IsSmallIcon = true;
		}

		for ( int i = 0; i < _additionResourceSlots.Length; i++ )
		{
			string slotName = "ResourseSlot" + ( i + 1 ).ToString();
			_additionResourceSlots[ i ] = transform.FindChild( "AdditionResourceArea" ).FindChild( slotName ).GetComponent<ClickableSlotLogic>();
			_additionResourceSlots[ i ].onItemClicked += this.DeleteSynthesisAdditionalRes;
			_additionResourceSlots[ i ].onItemDropped += this.AddSynthesisAdditionalRes;
			_additionResourceSlots[ i ].SetGridId( i );
			_additionResourceSlots[ i ].GridType = SlotType.AdditionalResource;
			_additionResourceSlots[ i ].IsSmallIcon = true;
		}

		_productSlot = transform.FindChild( "ProductSlot" ).GetComponent<ClickableSlotLogic>();
		_productSlot.onItemClicked += this.ReturnProdect;
		_productSlot.IsSmallIcon = true;
	}

	/// <summary>
	/// Enables the active button only when three gems are loaded. For example, if the bag held only
	/// two of the gem, the list has two entries and the button stays disabled.
	/// </summary>
	void refreshSynthesisBtn()
	{
		if ( _resourceList.Count >= 3 )
		{
			if ( GemSynthesisBtn.gameObject.activeSelf )
			{
				GemSynthesisBtn.isEnabled = true;
			}
			else if ( AutoGemSynthBtn.gameObject.activeSelf )
			{
				AutoGemSynthBtn.isEnabled = true;
			}
		}
		else
		{
			if ( GemSynthesisBtn.gameObject.activeSelf )
			{
				GemSynthesisBtn.isEnabled = false;
			}
			else if ( AutoGemSynthBtn.gameObject.activeSelf )
			{
				AutoGemSynthBtn.isEnabled = false;
			}
		}
	}

	/// <summary>
	/// Shows 0 and 0% when no combine rule is selected. Otherwise it shows the rule's gold cost and
	/// success rate. The rate is CombineRate/10, plus BasicValue/10 of each filled additional slot,
	/// plus the VIP bonus, capped at 100. For example, CombineRate 600 gives 60; with a VIP bonus
	/// of 5 it shows 65%.
	/// </summary>
	void refreshLabel()
	{
		if ( _gemConfigId == 0 )
		{
			PriceLabel.text = "0";
			SuccessRateLabel.text = "0%";
		}
		else
		{
			PriceLabel.text = Singleton<ConfigMG>.Ins.m_GemTable.GetConfigByKey( _gemConfigId ).CombineGold.ToString();
			float rate = Singleton<ConfigMG>.Ins.m_GemTable.GetConfigByKey( _gemConfigId ).CombineRate/10f;

			foreach( ClickableSlotLogic slot in _additionResourceSlots )
			{
				if ( slot.HasItem() )
				{
					int configId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ slot.ItemId ]._ConfigId;
					rate += Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey( configId ).BasicValue/10;
				}
			}

			rate += Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData( VIPDataType.GemSyntSucRateIncreaseValue );
			if ( rate > 100 )
			{
				rate = 100;
			}

			SuccessRateLabel.text = rate.ToString() + "%";
		}
	}

	/// <summary>
	/// Non-gems are rejected silently. For a gem, the first table entry whose GemID1 equals the
	/// gem's config id becomes _gemConfigId. If no entry matches, the selection is reset to 0 and
	/// an alert pops.
	/// </summary>
	bool GetGemCombineConfig( int itemId )
	{
		if ( Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ itemId ]._type != (int)ItemType.Gem )
		{
			return false;
		}

		int configId = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ itemId ]._ConfigId;
		foreach ( KeyValuePair< int, GemConfig > gemconfig in Singleton<ConfigMG>.Ins.m_GemTable.GetConfig() )
		{
			if ( gemconfig.Value.GemID1 == configId )
			{
				_gemConfigId = gemconfig.Key;
				return true;
			}
		}

		_gemConfigId = 0;
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100019), null);
		return false;
	}

	/// <summary>
	/// Returns each filled resource slot's gem to the bag and empties the list. It leaves
	/// _gemConfigId unchanged, so the label it refreshes reflects whatever rule the caller has set.
	/// </summary>
	void ClearResource()
	{
		foreach ( ClickableSlotLogic slot in _resouceSlots )
		{
			if ( slot.HasItem() )
			{
				_bagUILogic.AddBagItem( slot.ItemId, true );
				slot.ResetItemData( false );
			}
		}

		_resourceList.Clear();
		refreshLabel();
	}

	void ClearAdditionalRes()
	{
		foreach ( ClickableSlotLogic slot in _additionResourceSlots )
		{
			if ( slot.HasItem() )
			{
				_bagUILogic.AddBagItem( slot.ItemId, true );
				slot.ResetItemData( false );
			}
		}
	}

	/// <summary>
	/// Empties the product, resource and additional slots back into the bag.
	/// </summary>
	public void ReturnSlots()
	{
		ReturnProdect( _productSlot );
		ClearResource();
		ClearAdditionalRes();
	}

	/// <summary>
	/// If the gold check fails, auto mode is cancelled and nothing is sent. The reply listener is
	/// registered before each send and removed at the start of OnSynthesisFinish.
	/// </summary>
	void GemSynthesis()
	{
		if ( !Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox( ResourceType.GOLD, Singleton<ConfigMG>.Ins.m_GemTable.GetConfigByKey( _gemConfigId ).CombineGold, true ) )
		{
			CancelAutoGemSynthesis();
			return;
		}

		EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_MAKE_GEM, OnSynthesisFinish );

		Cmd.MakeGem_Request request = new Cmd.MakeGem_Request();
		request.ruleidx = _gemConfigId;
		request.gemitemidx = _resourceList[ 0 ];
		request.itemidx_1 = _additionResourceSlots[ 0 ].ItemId;
		request.itemidx_2 = _additionResourceSlots[ 1 ].ItemId;
		request.itemidx_3 = _additionResourceSlots[ 2 ].ItemId;
		request.itemidx_4 = _additionResourceSlots[ 3 ].ItemId;

		BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.MakeGem_Request>(NetProtocol.CP_MAKE_GEM, request);
	}

	void OnSynthesisBtnClicked( GameObject go )
	{
		GemSynthesis();
	}

	/// <summary>
	/// The first click, if the button is enabled, sends right away, switches the label to cancel,
	/// shows the Block child and starts the repeating auto tick. A click while auto mode is running
	/// cancels it.
	/// </summary>
	void OnAutoSynthesisBtnClicked( GameObject go )
	{
		if ( !_isAutoUpgrading )
		{
			if ( AutoGemSynthBtn.isEnabled )
			{
				GemSynthesis();
				_isAutoUpgrading = true;
				AutoGemSynthBtn.transform.FindChild( "Label" ).GetComponent<UILabel>().text = Localization.Localize( "Button_Combine_Cancel" );
				AutoGemSynthBtn.transform.FindChild( "Block" ).gameObject.SetActive( true );

				InvokeRepeating( "AutoGemSynthesis", _autoUpgradeInterval, _autoUpgradeInterval );
			}
		}
		else
		{
			CancelAutoGemSynthesis();
		}
	}

	/// <summary>
	/// Each tick does nothing until the last reply has been flagged. It stops when the source slot
	/// is empty, and refills the resource slots from that slot. If fewer than three gems could be
	/// loaded, the button is disabled and the run ends.
	/// </summary>
	void AutoGemSynthesis()
	{
		if ( !_isLastAutoUpgradSuccess )
		{
			return;
		}

		_isLastAutoUpgradSuccess = false;
		
		if ( _autoSynGemSlot.ItemId <= 0 )
		{
			CancelAutoGemSynthesis();
			return;
		}

		AddSynthesisResource( _autoSynGemSlot, 0 );

		if ( AutoGemSynthBtn.isEnabled )
		{
			GemSynthesis();
		}
		else
		{
			CancelAutoGemSynthesis();
		}
	}

	/// <summary>
	/// The flags are reset before refilling, so a failing config lookup in the refill does not call
	/// this method again. If the source slot still has items, they are reloaded so the panel shows
	/// the next batch.
	/// </summary>
	void CancelAutoGemSynthesis()
	{
		_isAutoUpgrading = false;
		_isLastAutoUpgradSuccess = false;
		AutoGemSynthBtn.transform.FindChild( "Label" ).GetComponent<UILabel>().text = Localization.Localize( "Button_Combine_Onekey" );
		AutoGemSynthBtn.transform.FindChild( "Block" ).gameObject.SetActive( false );

		if ( _autoSynGemSlot.ItemId > 0 )
		{
			AddSynthesisResource( _autoSynGemSlot, 0 );
		}
		refreshSynthesisBtn();
		CancelInvoke( "AutoGemSynthesis" );
	}

	/// <summary>
	/// Fills slot 0 without a DeleteBagItem call. It then adds one more copy per slot, deleting it
	/// from the bag, until the bag entry's count reaches 1 or the entry is gone. Returns false when
	/// the item has no combine rule.
	/// </summary>
	bool AddSynthesisResource( ClickableSlotLogic slot ) 
	{
		if ( !GetGemCombineConfig( slot.ItemId ) )
		{
			return false;
		}

		_autoSynGemSlot = slot;
		ClearResource();
		
		_resouceSlots[0].SetItemData( slot.ItemId );
		_resourceList.Add( slot.ItemId );

		for ( int i = 1; i < _resouceSlots.Length; i++ )
		{
			if ( _bagUILogic.GetItemInforByItemId( slot.ItemId ) != null )
			{
				if ( _bagUILogic.GetItemInforByItemId( slot.ItemId ).itemnum == 1 )
				{
					break;
				}

				_resouceSlots[ i ].SetItemData( slot.ItemId );
				_resourceList.Add( slot.ItemId );
				_bagUILogic.DeleteBagItem( slot );
			}
			else
			{
				break;
			}
		}

		ReturnProdect( _productSlot );
		refreshSynthesisBtn();

		SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey( 330000003 ).SoundPath, false );
		return true;
	}

	/// <summary>
	/// Clears the old gems, then takes one copy from the bag per resource slot until the bag runs
	/// out. For example, with two copies left, two slots fill and the button stays disabled. When
	/// the item has no rule and auto mode is on, the run is cancelled.
	/// </summary>
	void AddSynthesisResource( ClickableSlotLogic slot, int slotIndex )
	{
		if ( !GetGemCombineConfig( slot.ItemId ) )
		{
			if ( _isAutoUpgrading )
			{
				
				CancelAutoGemSynthesis();
			}
			return;
		}

		_autoSynGemSlot = slot;
		ClearResource();

		for ( int i = 0; i < _resouceSlots.Length; i++ )
		{
			if ( _bagUILogic.GetItemInforByItemId( slot.ItemId ) != null )
			{
				_resouceSlots[ i ].SetItemData( slot.ItemId );
				_resourceList.Add( slot.ItemId );
				_bagUILogic.DeleteBagItem( slot );
			}
			else
			{
				break;
			}
		}

		ReturnProdect( _productSlot );
		refreshSynthesisBtn();

		SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey( 330000003 ).SoundPath, false );
	}

	/// <summary>
	/// Also receives Discharge_Equip_Item notifications. The product slot only goes back to the
	/// bag. Removing any resource slot clears the rule and all three gems together.
	/// </summary>
	void DeleteSynthesisResource( ClickableSlotLogic slot )
	{
		if ( slot == _productSlot )
		{
			_bagUILogic.AddBagItem( slot.ItemId, true );
			slot.ResetItemData( false );
			return;
		}

		if ( slot.GridType == SlotType.AdditionalResource )
		{
			DeleteSynthesisAdditionalRes( slot );
		}
		else
		{
			_gemConfigId = 0;
			ClearResource();
		}

		refreshSynthesisBtn();
	}

	/// <summary>
	/// Accepts only consumables of the rate-up subtype and alerts on anything else. If the target
	/// slot already holds an item, that item goes back to the bag through changeBagItem, so the two
	/// items swap. The rate label is then recalculated.
	/// </summary>
	void AddSynthesisAdditionalRes( ClickableSlotLogic slot, int slotIndex )
	{
		if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._type != (int)ItemType.Consumables ||
			Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._Subtype != (int)ItemSmallType.Prop_SyntheseRateUp)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100031), null);
			return;
        }

		if ( _additionResourceSlots[ slotIndex ].HasItem() )
		{
			int itemId = _additionResourceSlots[ slotIndex ].ItemId;
			_additionResourceSlots[ slotIndex ].SetItemData( slot.ItemId );
			_bagUILogic.changeBagItem ( itemId, slot );		
		}
		else 
		{
			_additionResourceSlots[ slotIndex ].SetItemData( slot.ItemId );

			_bagUILogic.DeleteBagItem( slot );
		}

		refreshLabel();
	}

    void OnAddiResDroppedOnBigSlot(GameObject go, GameObject draggedObject)
    {
    }

	/// <summary>
	/// Returns the boost item to the bag and recalculates the success rate without it.
	/// </summary>
	void DeleteSynthesisAdditionalRes( ClickableSlotLogic slot )
	{
		if (slot.HasItem())
		{
			_bagUILogic.AddBagItem(slot.ItemId, true);

			slot.ResetItemData(false);
			refreshLabel();
		}
	}

	/// <summary>
	/// Tolerates null because _productSlot stays unset until findResourceSlots has run.
	/// </summary>
	void ReturnProdect( ClickableSlotLogic slot )
	{
		if ( slot == null )
		{
			return;
		}

		if ( slot.ItemId > 0 )
		{
			_bagUILogic.AddBagItem( slot.ItemId ,false);
			slot.ResetItemData( false );
		}
	}

	void OnSynthesisFinish( object _Data )
	{
		// Unregisters first, so each send in GemSynthesis is matched by exactly one handled reply.
		EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_MAKE_GEM, OnSynthesisFinish );

		int itemid;
		ushort Error_flag = (ushort)EventData.First( _Data );
		if ( Error_flag == (ushort)enErrorCode.ENERR_SUCCESS )
		{
			byte[] responseDatas = ( byte[] )EventData.Second( _Data );
			Cmd.ItemData_Response response = ProtoBuf.SerializerFunc.Deserialize< Cmd.ItemData_Response >( responseDatas );

			Singleton< NotificationMG >.Ins.Broadcast( AllEvent.Items_Load_One_With_Srv, response );

			itemid = response.itemidx;
		}
		else if ( Error_flag == (ushort)ErrorCode_CP.ENERR_CP_GEM_COMBINE_FAILED )
		{
			itemid = 0;
		}
		else		// Process Error.
		{
			if ( _isAutoUpgrading )
			{
				CancelAutoGemSynthesis();
			}

			Debug.Log( "Gem synthesis server return error: " + Error_flag );
			return;
		}

		// Both success and combine-failed count as a completed round for the auto tick.
		if ( _isAutoUpgrading )
		{
			_isLastAutoUpgradSuccess = true;
		}
		
		// Removes the source gem id from player data twice, plus once more on success. On failure,
		// the product slot then shows that same gem id.
		Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID( _resourceList[ 0 ] );
		Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID( _resourceList[ 0 ] );

		if ( itemid > 0 )
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID( _resourceList[0]);
			_productSlot.SetItemData( itemid, 1 );
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100010, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ itemid ]._name, false, false), null);
		}
		else
		{
			_productSlot.SetItemData( _resourceList[ 0 ], 1 );
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100011), null);
		}
		UnityUtility.AddUiEffect( "EffectGemCombine", _productSlot.gameObject );

		foreach ( ClickableSlotLogic slot in _additionResourceSlots )
		{
			if ( slot.HasItem() )
			{
				Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID( slot.ItemId );

				slot.ResetItemData( false );
			}
		}
		
		// Sends the gold cost as a negative change. This must run before _gemConfigId is reset
		// below.
		Singleton<NotificationMG>.Ins.Broadcast<int>( AllEvent.Player_Gold_Change, -Singleton<ConfigMG>.Ins.m_GemTable.GetConfigByKey( _gemConfigId ).CombineGold);
		
		for ( int i = 0; i < _resouceSlots.Length; i++ )
		{
			_resouceSlots[ i ].ResetItemData( false );
		}

		_gemConfigId = 0;
		_resourceList.Clear();

		// In auto mode the next tick refills the slots, so the button and labels are left as they
		// are.
		if ( !_isAutoUpgrading )
		{
			refreshSynthesisBtn();
			refreshLabel();
		}

		// Outside auto mode, if the auto button is shown and the source still has items, the
		// cancel routine runs after 0.5 s. Its refill reloads the slots for another combine.
		if ( AutoGemSynthBtn.gameObject.activeSelf && _autoSynGemSlot.ItemId > 0 && !_isAutoUpgrading )
		{
			Invoke ( "CancelAutoGemSynthesis", 0.5f );
		}

        EventMG.GameEvent.PostEvent(GameEventType.SyntheticJewelTimes, null, null, EventHandleType.InUpdate);
	}
}
