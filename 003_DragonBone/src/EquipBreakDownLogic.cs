/*
 * Shows one equipment item with its breakdown products and sends the breakdown request. SetItemId
 * loads the item, derives the breakdown config id from its quality and required level, fills up to
 * three product slots and enables the button; ResetItemData clears the slots and disables the
 * button. On a successful server reply it deletes the item locally, broadcasts the received items,
 * calls onEquipBreakdownSuccess, resets the panel and refreshes the gold and token labels.
 */
using UnityEngine;

public class EquipBreakDownLogic : MonoBehaviour {
	public delegate void OnEquipBreakdownSuccess();
		
    public FriendEquipItemSlot EquipSlot;		// 分解装备slot
    public ClickableSlotLogic ProductSlot1;		// 分解材料1slot
    public ClickableSlotLogic ProductSlot2;		// 分解材料2slot
    public ClickableSlotLogic ProductSlot3;		// 分解材料3slot
    	
    public UILabel Product1Count;				// 分解材料1数量标签
    public UILabel Product2Count;				// 分解材料2数量标签
    public UILabel Product3Count;				// 分解材料3数量标签

    public GameObject EquipBreakDownBtn;		// 分解按钮
    
    /// <summary>
    /// The list panel sets this to remove the broken slot; it is called after a successful reply
    /// and before this panel resets itself.
    /// </summary>
    public OnEquipBreakdownSuccess onEquipBreakdownSuccess;	// 分解成功回调
    
    public UILabel PlayerCoinLabel;
    public UILabel PlayerGemLabel;
	
	/// <summary>
	/// Set only by SetItemId; the button handler does nothing while it is null.
	/// </summary>
	private ItemData _itemData;		// 要分解的装备
    private EquipmentbreakdownConfig _equipmentBreakdownConfig;		// 装备分解服配置表对象
	
    void Start()
    {
        UIEventListener.Get(EquipBreakDownBtn).onClick = OnEquipBreakdownBtnClicked;
		// Registered in Start and removed in OnDestroy, so replies reach this panel only while it
		// exists.
		EventMG.ProtocolEvent.AddFunc( Net.NetProtocol.CP_EQUIP_BREAK, CP_EQUIP_BREAK_CallBack );
		
        EquipSlot.IsSmallIcon = true;
        EquipSlot.IsEnableDrag = false;
        EquipSlot.IfShowParticalEffect = true;
        
        ProductSlot1.IsSmallIcon = true;
        ProductSlot1.IsEnableDrag = false;
        ProductSlot1.IfShowParticalEffect = false;
        
        ProductSlot2.IsSmallIcon = true;
        ProductSlot2.IsEnableDrag = false;
        ProductSlot2.IfShowParticalEffect = false;
        
        ProductSlot3.IsSmallIcon = true;
        ProductSlot3.IsEnableDrag = false;
        ProductSlot3.IfShowParticalEffect = false;
        
		// Stays disabled until SetItemId supplies an item.
		EquipBreakDownBtn.GetComponent<UIButton>().isEnabled = false;
		
		UpdatePlayerWealth();
    }
	
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc( Net.NetProtocol.CP_EQUIP_BREAK, CP_EQUIP_BREAK_CallBack );
    }
	
	/// <summary>
	/// Each label is optional and is written only when assigned.
	/// </summary>
	void UpdatePlayerWealth()
	{
        if (PlayerCoinLabel != null)
        {
            PlayerCoinLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
        }
        if (PlayerGemLabel != null)
        {
			PlayerGemLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();
        }		
	}
	
	/// <summary>
	/// 分解装备按钮点击消息响应方法
	/// </summary>
	void OnEquipBreakdownBtnClicked(GameObject go)
	{
		if( null == _itemData )
		{
			return;
		}
		
		// Any socketed gem (id above 0) blocks the request; the alert's confirm delegate opens
		// TieJiangPuPanel instead.
		foreach( int gemId in _itemData._hole )
		{
			if( gemId > 0 )
			{
				// 如果要分解的装备上有镶嵌宝石
				BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, 
					MsgAlertType.kMsgSecondAlert, new CombatEventData(210000064), 
					new MsgPanelBoxDelegate( OnConfirmSwitchToGemMounting ) );
				return;
			}
		}
		
		// 发送装备分解协议到服务器
		Cmd.EquipBreak_Request embr = new Cmd.EquipBreak_Request();
		embr.itemidx = _itemData._itemId;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv< Cmd.EquipBreak_Request >( Net.NetProtocol.CP_EQUIP_BREAK, embr );
	}
	
	void OnConfirmSwitchToGemMounting()
	{
		
		UiFactory.Ins.ShowModalUI(UiPrefabName.TieJiangPuPanel, false, UIEffectType.SwitchIn );
	}
	
	/// <summary>
	/// 服务器返回装备分解结果消息处理
	/// </summary>
	public void CP_EQUIP_BREAK_CallBack( System.Object _Data )
    {
		if( _Data == null )
		{
			return;
		}
		
        // The event payload is an array holding the result code at index 0 and the reply bytes at
        // index 1.
        object[] _objArray = EventData.Array( _Data );
        ushort result = (ushort)_objArray[0];
        byte[] buffer = ( byte[] )_objArray[1];
		if( buffer == null )
		{
			return;
		}
		// A nonzero result is logged and changes nothing.
		if( result != 0 )
		{
			Debug.Log( "equip breakdown server return error: " + result );
			return;
		}
        // Removes one of the broken item by its instance id, using _itemData before ResetItemData
        // runs.
        Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID( _itemData._itemId, 1 );
		// 将分解装备获得的材料加入数据中心
		Cmd.ItemList_Response ilr = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>( buffer );
		Singleton<NotificationMG>.Ins.Broadcast( AllEvent.Items_Add_With_Srv, ilr );
        // The callback runs before ResetItemData, so the list's delayed refresh later selects a
        // new slot and refills this panel after the reset.
        if (onEquipBreakdownSuccess != null)
        {
            onEquipBreakdownSuccess();
        }
        ResetItemData();
		
		UpdatePlayerWealth();
		
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, 
		                                             MsgAlertType.kNone, new CombatEventData(210100068),
		                                             null, null);
	}
	
	/// <summary>
	/// 设置要分解的装备ID
	/// </summary>
	public void SetItemId( int ItemId )
	{
		_itemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[ItemId];		// 获取要分解装备的数据
        int DecWidth = 10;    //增长区分
        // Integer division groups required levels in tens: level 25 gives 25/10+1 = 3.
        int Lvid =_itemData._needLv/DecWidth+1; //需求等级除以10加1得到数值
		// With quality 4 and Lvid 3, the key is 3504*100000+3 = 350400003.
		int EquipmentbreakdownId = (3500+_itemData._quality)*100000+Lvid;	 // 装备分解配置id 由颜色(品质)+等级组成
		_equipmentBreakdownConfig = Singleton<ConfigMG>.Ins.m_EquipmentbreakdownTable.GetConfigByKey( EquipmentbreakdownId );  // 获取装备的分解配置
        EquipSlot.SetItemData( ItemId );
		EquipSlot.EquipItemData = _itemData;
		
		// A zero count means the product is absent, so the slot is reset and its count label
		// cleared.
		if( _equipmentBreakdownConfig.Number1 != 0 )
		{
			ProductSlot1.SetItemDataByConfigId( _equipmentBreakdownConfig.Material1 );
			Product1Count.text = _equipmentBreakdownConfig.Number1.ToString();
		} else {
            ProductSlot1.ResetItemData(true);
			Product1Count.text = string.Empty;
		}
		
		if( _equipmentBreakdownConfig.Number2 != 0 )
		{
			ProductSlot2.SetItemDataByConfigId( _equipmentBreakdownConfig.Material2 );
			Product2Count.text = _equipmentBreakdownConfig.Number2.ToString();
		} else {
            ProductSlot2.ResetItemData(true);
			Product2Count.text = string.Empty;
		}
		
		if( _equipmentBreakdownConfig.Number3 != 0 )
		{
			ProductSlot3.SetItemDataByConfigId( _equipmentBreakdownConfig.Material3 );
			Product3Count.text = _equipmentBreakdownConfig.Number3.ToString();
		} else {
            ProductSlot3.ResetItemData(true);
			Product3Count.text = string.Empty;
		}
		
		EquipBreakDownBtn.GetComponent<UIButton>().isEnabled = true;
	}
	
	/// <summary>
	/// 重置分解界面数据
	/// </summary>
	public void ResetItemData()
	{
		EquipSlot.ResetItemData(false);
		ProductSlot1.ResetItemData(false);
		ProductSlot2.ResetItemData(false);
		ProductSlot3.ResetItemData(false);	
		Product1Count.text = string.Empty;
		Product2Count.text = string.Empty;
		Product3Count.text = string.Empty;
		EquipBreakDownBtn.GetComponent<UIButton>().isEnabled = false;
    }   
}
