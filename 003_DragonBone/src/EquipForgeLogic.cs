/*
 * Shows one forge recipe and sends the request that crafts it. The recipe view covers the result
 * item, up to three materials with owned/needed counts, quality, attribute, level, occupations and
 * the coin-or-gem cost. SetEquipForgeConfigId loads a recipe and enables the button; ResetData
 * empties the view and disables it. On click, CalculateNeededGem fills _materialsCost, _coinNeeded
 * and _gemNeeded from the current inventory. A confirmation popup appears first when gems are
 * needed. The server callback then reads those same fields to broadcast gold and token deductions,
 * remove materials locally, and reload the recipe.
 */
using UnityEngine;

public class EquipForgeLogic : MonoBehaviour {


	// 右侧物品栏
	public ClickableSlotLogic EquipSlot;
	public UILabel ProfValue;
	public UILabel QuaValue;
	public UILabel LvValue;
	public UILabel AttriValue;

	// 三个产品框
	public ClickableSlotLogic ProductSlot1;
	public ClickableSlotLogic ProductSlot2;
	public ClickableSlotLogic ProductSlot3;
	public UILabel Product1Count;
	public UILabel Product2Count;
	public UILabel Product3Count;

	// 制造按钮
	public GameObject EquipForgeBtn;
	public UILabel EquipForgeCostLabel;
	public UISprite CoinSprite;
	public UISprite GemSprite;

	// 当前的锻造行为配置数据
	private EquipmentCreateConfig EquipForgeConfigData;

	/// <summary>
	/// Written by CalculateNeededGem before the request is sent and read again in the callback to
	/// report what was spent.
	/// </summary>
	private int _gemNeeded = 0;
	private int _coinNeeded = 0;
	
	// 制造时需要消耗的材料
	private System.Collections.Generic.Dictionary<int, int> _materialsCost = new System.Collections.Generic.Dictionary<int, int>();
	
	// 玩家当前拥有的资产情况
	public UILabel PlayerCoinLabel;
	public UILabel PlayerGemLabel;
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(EquipForgeBtn).onClick = OnEquipForgeBtnClicked;
		
		EquipSlot.IsSmallIcon = true;
		EquipSlot.IsEnableDrag = false;
		EquipSlot.IfShowParticalEffect = false;
		
		ProductSlot1.IsSmallIcon = true;
		ProductSlot1.IsEnableDrag = false;
		ProductSlot1.IfShowParticalEffect = false;

		ProductSlot2.IsSmallIcon = true;
		ProductSlot2.IsEnableDrag = false;
		ProductSlot2.IfShowParticalEffect = false;

		ProductSlot3.IsSmallIcon = true;
		ProductSlot3.IsEnableDrag = false;
		ProductSlot3.IfShowParticalEffect = false;

		// The button stays disabled until a recipe is chosen, so a click cannot reach
		// AskForEquipForge with EquipForgeConfigData still null.
		ResetData();
		UpdatePlayerWealth();
	}

	void UpdatePlayerWealth()
	{
		// Both wealth labels are optional; a missing one is simply skipped.
		if (PlayerCoinLabel != null)
		{
			PlayerCoinLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
		}
		
		if (PlayerGemLabel != null)
		{
			PlayerGemLabel.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();
		}
	}

	void OnEquipForgeBtnClicked(GameObject go)
	{
		// Costs are recomputed on every click, so any inventory change since the recipe was
		// selected is reflected.
		_gemNeeded = CalculateNeededGem();
		if (_gemNeeded == 0)
		{
			AskForEquipForge();
		}
		else
		{
			// 判断玩家的钻石够不够，如果不够的话，提示玩家是否花钻石购买，如果购买的话则发起协议
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert
				, GameAlertType.kPopWithCombatEventData
				, MsgAlertType.kMsgSecondAlert
				, new CombatEventData(210000057,_gemNeeded.ToString(),false,false)
				, AskForEquipForge		// 确定
				, null					// 取消
				);
				
		}
	}
	public void AskForEquipForge()
	{
		// When the token check fails and gems are needed, nothing is sent. When _gemNeeded is 0,
		// the request goes ahead whatever the check returns.
		if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN,_gemNeeded,true,120601001,null))
		{
			if (_gemNeeded > 0)
			{
				return;
			}
		}
		int EquipForgeConfigId = EquipForgeConfigData.ID;
		// The callback is registered just before sending and removes itself on its first call.
		EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_EQUIP_CREATE, CP_EQUIP_CREATE_CallBack);
		Cmd.EquipCreate_Request req = new Cmd.EquipCreate_Request();
		req.templateidx = EquipForgeConfigId;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.EquipCreate_Request>(Net.NetProtocol.CP_EQUIP_CREATE, req);
	}
	
	public void CP_EQUIP_CREATE_CallBack(object _Data)
	{
		DebugEx.DDebug("Create CallBack");
		EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_EQUIP_CREATE, CP_EQUIP_CREATE_CallBack);
		// Early returns happen only after unregistering. objs[0] is the result code and objs[1] is
		// the payload.
		if (_Data == null) return;
		object[] objs = EventData.Array(_Data);
		
		ushort _Result = (ushort)objs[0];
		byte[] _BufferData = (byte[])objs[1];
		if (_BufferData == null) return;
		if (_Result != 0)
		{
			Debug.Log("equip forge server return error: " + _Result.ToString());
			return;
		}
		
		Cmd.ItemList_Response ack = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(_BufferData);
		Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemList_Response>(AllEvent.Items_Add_With_Srv, ack);
		
		// When gold was short, _coinNeeded equals all the gold the player had, so the whole
		// balance is deducted.
		Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -_coinNeeded);

		// Only the first returned item is checked. Quality 3 or higher triggers a world chat
		// message for it.
		ItemConfig _config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(ack.list[0].templateidx);
		if (_config.Quality >= 3)
		{
			Singleton<GlobalMG>.Ins.m_ChatMsgController.SendWorldFlauntMsg(ack.list[0].itemidx);
		}
		if (_gemNeeded > 0)
		{
			Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -_gemNeeded);
		}
		// Materials are removed locally using the counts recorded by GemNeededForItem.
		foreach (System.Collections.Generic.KeyValuePair<int, int> pair in _materialsCost)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(pair.Key, pair.Value);
		}

		// 提示锻造成功
		BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100067),null,null);
		// Reloading the same recipe refreshes the owned/needed counts after consumption.
		SetEquipForgeConfigId(EquipForgeConfigData.ID);
		UpdatePlayerWealth();
	}
	
	public void SetEquipForgeConfigId(int EquipForgeConfigId)
	{
		EquipForgeConfigData = Singleton<ConfigMG>.Ins.m_EquipmentCreateTable.GetConfigByKey(EquipForgeConfigId);
		
		// 这件装备的物品图标名称
		EquipSlot.SetItemDataByConfigId(EquipForgeConfigData.ItemID);
		
		// 制作这件物品需要消耗的材料
		if (EquipForgeConfigData.Material1 != 0)
		{
			ProductSlot1.SetItemDataByConfigId(EquipForgeConfigData.Material1);
			// For example, needing 5 while owning 2 gives "[B22222]2[-]/5", which is red in NGUI.
			Product1Count.text = GetItemCountStr(EquipForgeConfigData.Number1, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(EquipForgeConfigData.Material1, 0));
		}
		else
		{
			ProductSlot1.ResetItemData(true);
			Product1Count.text = string.Empty;
		}

		if (EquipForgeConfigData.Material2 != 0)
		{
			ProductSlot2.SetItemDataByConfigId(EquipForgeConfigData.Material2);
			Product2Count.text = GetItemCountStr(EquipForgeConfigData.Number2, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(EquipForgeConfigData.Material2, 0));
		}
		else
		{
			ProductSlot2.ResetItemData(true);
			Product2Count.text = string.Empty;
		}

		if (EquipForgeConfigData.Material3 != 0)
		{
			ProductSlot3.SetItemDataByConfigId(EquipForgeConfigData.Material3);
			Product3Count.text = GetItemCountStr(EquipForgeConfigData.Number3, Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(EquipForgeConfigData.Material3, 0));
		}
		else
		{
			ProductSlot3.ResetItemData(true);
			Product3Count.text = string.Empty;
		}

		// 装备的属性
		ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(EquipForgeConfigData.ItemID);
		// The quality number builds a settings key such as "Quality3", whose value is then
		// localized.
		QuaValue.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Quality" + itemConfig.Quality.ToString()).Value);
		// An attribute id of 0 shows only its name, without a "+value" suffix.
		if (itemConfig.BasicAttribute == 0)
		{
			AttriValue.text = ItemStaticInfoScript.ReturnStringFromRandMagicIndex(itemConfig.BasicAttribute);
		}
		else
		{
			AttriValue.text = ItemStaticInfoScript.ReturnStringFromRandMagicIndex(itemConfig.BasicAttribute)
				+ "+" + itemConfig.BasicValue.ToString();
		}
		LvValue.text = itemConfig.Level.ToString();
		ProfValue.text = string.Empty; 
		// 装备的适用职业
		string[] JobArr = itemConfig.Occupation.ToString().Split(',');
		for (int i = 0; i < JobArr.Length; ++i)
		{
			ProfValue.text += Localization.instance.Get(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Occupation" + JobArr[i]).Value) + " ";
		}
		
		// 最终锻造过程仍然需要消耗的资源数量
		if (EquipForgeConfigData.Money == 1)
		{
			CoinSprite.enabled = true;
			GemSprite.enabled = false;
		}
		else
		{
			CoinSprite.enabled = false;
			GemSprite.enabled = true;
		}
		EquipForgeCostLabel.text = EquipForgeConfigData.Number4.ToString();
		
		// 最终的锻造按钮
		EquipForgeBtn.GetComponent<UIButton>().isEnabled = true;
	}

	public void ResetData()
	{
		EquipSlot.ResetItemData(false);
		ProductSlot1.ResetItemData(false);
		ProductSlot2.ResetItemData(false);
		ProductSlot3.ResetItemData(false);
		Product1Count.text = string.Empty;
		Product2Count.text = string.Empty;
		Product3Count.text = string.Empty;

		QuaValue.text = string.Empty;
		AttriValue.text = string.Empty;
		LvValue.text = string.Empty;

		CoinSprite.enabled = false;
		GemSprite.enabled = false;
		EquipForgeCostLabel.text = string.Empty;

		EquipForgeBtn.GetComponent<UIButton>().isEnabled = false;
	}
	
	private int CalculateNeededGem()
	{
		// Cleared first so repeated clicks do not accumulate entries.
		_materialsCost.Clear();
		
		_gemNeeded = 0;
		_gemNeeded += GemNeededForItem(EquipForgeConfigData.Material1, EquipForgeConfigData.Number1);
		_gemNeeded += GemNeededForItem(EquipForgeConfigData.Material2, EquipForgeConfigData.Number2);
		_gemNeeded += GemNeededForItem(EquipForgeConfigData.Material3, EquipForgeConfigData.Number3);
		// The total is the gem cost of all three material shortfalls plus the gold shortfall.
		_gemNeeded += GemNeededForCoin();
		return _gemNeeded;
	}
	
	private int GemNeededForItem(int itemConfig, int neededCount)
	{
		// An unused material slot costs nothing and is not recorded for removal.
		if (itemConfig == 0) return 0;
		int currentCount = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(itemConfig, 0);
		if (neededCount <= currentCount)
		{
			_materialsCost.Add(itemConfig, neededCount);
			return 0;
		}
		else
		{
			// The shortfall is priced from the first shop entry selling this item; with no entry
			// the price stays 0. For example, needing 5, owning 2 at price 10 gives 30 gems, and 2
			// are recorded as consumed.
			int gemCostCount = neededCount - currentCount;
			int gemPerPiece = 0;
			foreach (System.Collections.Generic.KeyValuePair<int, ShopConfig> pair in Singleton<ConfigMG>.Ins.m_ShopTable.GetConfig())
			{
				if (pair.Value.ItemID == itemConfig)
				{
					gemPerPiece = pair.Value.Price;
					break;
				}
			}
			_materialsCost.Add(itemConfig, currentCount);
			return gemCostCount * gemPerPiece;
		}
	}
	
	private int GemNeededForCoin()
	{
		if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) >= EquipForgeConfigData.Number4)
		{
			// With enough gold, the full cost is paid in coins and no gems are added.
			_coinNeeded = EquipForgeConfigData.Number4;
			return 0;
		}
		else
		{
			_coinNeeded = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
			// Otherwise all gold is spent and the remainder converts at 1000 gold per gem, rounded
			// up. For example, a cost of 2500 with 800 owned leaves 1700, which is 1.7 and becomes
			// 2 gems.
			int gemCostCount = Mathf.CeilToInt((EquipForgeConfigData.Number4 - Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD)) * 1.0f / 1000.0f);
			return gemCostCount;
		}
	}
	
	
	private string GetItemCountStr(int needCount, int currentCount)
	{
		string ret = currentCount.ToString();
		// Red when short, green when the owned count meets or exceeds the need.
		if (needCount > currentCount)
		{
			ret = "[B22222]" + ret + "[-]";
		}
		else
		{
			ret = "[098C2B]" + ret + "[-]";
		}
		
		return ret + "/" + needCount.ToString();
	}
}
