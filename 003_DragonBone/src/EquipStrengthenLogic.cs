/*
 * Drives the equipment strengthening panel. It shows the chosen equipment's current and next-level
 * attribute and the stone and gold cost of the next level, and it sends single, repeated or
 * strengthen-to-top requests to the main server. A selection event, or the slot already selected
 * in RoleEquipmentUiScript, fills EquipSlot; UpdateUI then shows either the empty node or the
 * upgrade view and recomputes costs into _consumeItemNum1 and _consumeItemNum2. Sending a request
 * disables its button, and the matching protocol handler re-enables it, applies the new level
 * locally, deducts the costs and refreshes the view. Repeated strengthening runs on a timer that
 * sends again only after the previous response succeeded.
 */
using System.Collections.Generic;
using UnityEngine;
using Net;
using ProtoBuf;
using Cmd;

/// <summary>
/// Derives from DataUpdatePanel so that Start can register SetEquipUpgradeNode as a data-update
/// callback through AddDataUpdateFunc.
/// </summary>
public class EquipStrengthenLogic : DataUpdatePanel {

	public ClickableSlotLogic EquipSlot;

	public UILabel EquipLevelLabel;					//装备强化等级
	public UILabel EquipAttriValueBeforeLabel;		//强化前属性
	public UILabel EquipAttriValueAfterLabel;		//强化后属性
	public UILabel EquipLevelMaxLabel;
	public UILabel EquipAttriValueMaxLabel;
	
	public UILabel StoneNameLabel;					//升级石材料名称
	public UILabel StoneCostLabel;					//升级石材料消耗
	public UILabel GoldNameLabel;					//金币材料名称
	public UILabel GoldCostLabel;					//金币消耗
	public UILabel SuccessRateLabel;				//成功率

	public UILabel fullDegreeLabel;
	public UILabel strengthCostLabel;
	public UILabel strengthLabel;
	public UILabel strengMaxTipsLabel;
	
	public UILabel EquipSlotEmptyInformLabel;		//装备栏空文本提示
	public UILabel EquipLvMaxInformLabel;			//达到强化上限文本提示
	
	public UITexture GoldTexture;					//金币材料图标
	public UITexture StoneTexture;					//升级石材料图标
	
	public GameObject AddGoldBtn;					//补充金币按钮
	public GameObject AddStoneBtn;					//补充升级石按扭
	public GameObject EquipUpgradeBtn;				//强化按钮
	public GameObject EquipAutoUpgradeBtn;			//连续强化按钮			
	public GameObject EquipUpToTopBtn;				//强化到最高	
	
	public GameObject EquipUpgradeNode;				//强化节点
	public GameObject EquipSlotEmptyNode;			//装备栏为空节点
	public GameObject EquipMaxLvNode;				//强化已达最高等级节点

	public GameObject StrengthenLvUpEffect;			//强化升级成功特效
	public UISprite QualitySprite;                  //装备品质图标
	public GameObject m_goNotify;

    /// <summary>
    /// _itemNeeded and _goldNeeded hold the stone count and gold amount that the next successful
    /// single-strengthen response deducts locally. CalculateNeededGem resets both to 0 and fills
    /// them only when both resources suffice.
    /// </summary>
    int _itemNeeded = 0;
    int _goldNeeded = 0;                            //金币消耗数
	/// <summary>
	/// True while the repeating AutoUpgradeEquip timer runs. _isLastAutoUpgradSuccess gates each
	/// tick, so a new request goes out only after the server confirmed the previous one.
	/// </summary>
	bool _isAutoUpgrading = false;
	bool _isLastAutoUpgradSuccess = false;
	/// <summary>
	/// Used both as the delay before the first timer tick and as the interval between ticks, in
	/// seconds.
	/// </summary>
	float _autoUpgradeInterval = 1.0f;				//连续强迫间隔
	/// <summary>
	/// Costs of the next level only. CalculateNeededResourceNum writes them; the cost labels, the
	/// resource check and the two add-resource buttons read them.
	/// </summary>
	private int _consumeItemNum1;					//消耗升级石数目
	private int _consumeItemNum2;					//消耗金币数目
	/// <summary>
	/// Each listener and protocol handler added here is removed in OnDestroy with the same
	/// delegate, so the two lists have to be changed together.
	/// </summary>
	void Start () {
        NotificationMG.Ins.AddListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, AddEquip);
		NotificationMG.Ins.AddListener<int>(AllEvent.Select_Hero, OnEquipRemoved);
        NotificationMG.Ins.AddListener<int>(AllEvent.Achievement_Data_Get_Item, AddItem);
		
		EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_INTENSIFY_ITEM, OnEquipUpgradeSrvResponse);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_INTFULL_ITEM, OnEquipUpgradeToTopSrvResponse);
 
		UIEventListener.Get(AddGoldBtn).onClick = OnAddGoldBtnClicked;
		UIEventListener.Get(AddStoneBtn).onClick = OnAddStoneBtnClicked;
		UIEventListener.Get(EquipUpgradeBtn).onClick = OnEquipUpgradeBtnClicked;
		UIEventListener.Get(EquipAutoUpgradeBtn).onClick = OnEquipAutoUpgradeBtnClicked;
		UIEventListener.Get(EquipUpToTopBtn).onClick = OnEquipUpToTopBtnClicked;
		
		AddDataUpdateFunc(SetEquipUpgradeNode, this.gameObject);
		EquipSlot.IsSmallIcon = true;
		EquipSlot.IsEnableDrag = false;
		EquipSlot.onItemClicked += OnSlotClicked;
        // Seeds the panel from the hero and slot already selected in RoleEquipmentUiScript, so a
        // selection made before the panel opened is shown without waiting for a new event.
        if (RoleEquipmentUiScript.currentHero != null)
            UnityUtility.SetHeroColourByEvolveStar(QualitySprite, RoleEquipmentUiScript.currentHero.GetQuality());
        if (RoleEquipmentUiScript.m_CurrentSelectSlot != null)
		    AddEquip(RoleEquipmentUiScript.m_CurrentSelectSlot);
		
		//动态加载资源内存管理
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, 
			PanelType.SystemStrength, EventHandleType.Immediately, EventHandleType.InUpdate);
		setPanelLabel();
	}
	
	void OnDestroy() {
        NotificationMG.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, AddEquip);
		NotificationMG.Ins.RemoveListener<int>(AllEvent.Select_Hero, OnEquipRemoved);
        NotificationMG.Ins.RemoveListener<int>(AllEvent.Achievement_Data_Get_Item, AddItem);

		EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_INTENSIFY_ITEM, OnEquipUpgradeSrvResponse);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_INTFULL_ITEM, OnEquipUpgradeToTopSrvResponse);
		
		//动态加载资源内存管理
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, 
			PanelType.SystemStrength, null, EventHandleType.InUpdate);
	}
	
	/// <summary>
	/// Fills the static captions from localization keys.
	/// </summary>
	private void setPanelLabel(){
		fullDegreeLabel.text = Localization.instance.Get("prefabs_72_01");
		strengthCostLabel.text = Localization.instance.Get("prefabs_72_02");
		strengthLabel.text = Localization.instance.Get("prefabs_72_03");
		strengMaxTipsLabel.text = Localization.instance.Get("prefabs_72_04");
	}
	
	/// <summary>
	/// Shows the empty node when EquipSlot holds no item; otherwise it rebuilds the whole upgrade
	/// view, which also recalculates the costs.
	/// </summary>
	private void UpdateUI() {
		if (!EquipSlot.HasItem()) {
			SetEquipEmptyNode();
		}
		else {
			SetEquipUpgradeNode();
		}
	}
	
	private void SetEquipEmptyNode() {
		EquipUpgradeNode.SetActive(false);
		EquipSlotEmptyNode.SetActive(true);
		EquipMaxLvNode.SetActive(false);

	}
	
	private void SetEquipMaxLvNode() {
		EquipUpgradeNode.SetActive(false);
		EquipSlotEmptyNode.SetActive(false);
		EquipMaxLvNode.SetActive(true);
		
	}	
	
	//强化界面
	private void SetEquipUpgradeNode() {
		EquipUpgradeNode.SetActive(true);
		EquipSlotEmptyNode.SetActive(false);
		EquipMaxLvNode.SetActive(false);
		
        // The title is the quality-coloured item name followed by "+level" inside an NGUI colour
        // tag, where [-] closes the colour.
        EquipLevelLabel.text = UnityUtility.GetItemNameWithQualityColor(DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId]);        
        EquipLevelLabel.text += "[feda12]+" + DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv() + "[-]";

        int itemconfigid = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId]._ConfigId;
        ItemConfig config = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemconfigid);

		// Current value is BasicValue raised by level × Reinforcement percent. For example,
		// BasicValue 200, Reinforcement 10 and level 3 give 200 + 200×3×10/100 = 260, truncated to
		// int.
		EquipAttriValueBeforeLabel.text = ItemStaticInfoScript.ReturnStringFromRandMagicIndex(config.BasicAttribute) 
                                            + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)config.BasicAttribute,
          (int)(config.BasicValue+config.BasicValue*DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv()*ConfigMG.Ins.m_Setting1Table.GetConfigByKey("Reinforcement").Value*1f/100)); 
                                                
        // Next-level value uses level + 1 in the same formula. With the numbers above it gives 200
        // + 200×10/100×4 = 280, shown in a green-tagged colour.
        EquipAttriValueAfterLabel.text = "[3EBA00]" + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(config.BasicAttribute) 
		                                 + "+" 
                                         + UnityUtility.GetProtertyValueString((AllAttributeType)config.BasicAttribute, 
             (int)(config.BasicValue + config.BasicValue * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("Reinforcement").Value * 1f / 100 * (DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv() + 1)))
                                         + "[-]";

		// Has to run before the stone and gold rows below, which print _consumeItemNum1 and
		// _consumeItemNum2.
		CalculateNeededResourceNum();			//消耗升级石与金币数目
		
		//升级石条目
		TexTexture stonetex = TextureAtlasMG.Ins.getTextureByName(ConfigMG.Ins.m_ItemTable.GetConfigByKey(120606021).IconName,ConfigMG.Ins.m_ItemTable.GetConfigByKey(120606021).IconAtlas);
		if(stonetex!=null){
			stonetex.setUITexture(StoneTexture);
		}		
		StoneTexture.transform.localScale = new Vector3(30,30,1);		
		StoneNameLabel.text = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(120606021).NameKey);
		StoneCostLabel.text = _consumeItemNum1.ToString();
		if(_consumeItemNum1>GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(120606021)){
			StoneCostLabel.text +="("
                                  +"[B22222]"+GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(120606021).ToString()+"[-])";
		}else{
			StoneCostLabel.text +="("
                                  +"[098C2B]"+GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(120606021).ToString()+"[-])";
		}
		
		//金币条目
		TexTexture gold = TextureAtlasMG.Ins.getTextureByName(ConfigMG.Ins.m_ItemTable.GetConfigByKey(120600001).IconName,ConfigMG.Ins.m_ItemTable.GetConfigByKey(120600001).IconAtlas);
		if(gold!=null){
			gold.setUITexture(GoldTexture);
		}
		GoldTexture.transform.localScale = new Vector3(30,30,1);
		GoldNameLabel.text = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(120600001).NameKey);
		GoldCostLabel.text = _consumeItemNum2.ToString();
		if(_consumeItemNum2>GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(120600001)){
			GoldCostLabel.text +="("
                                 +"[B22222]"+GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(120600001).ToString()+"[-])";
		}else{
			GoldCostLabel.text +="("
                                 +"[098C2B]"+GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(120600001).ToString()+"[-])";
		}
		
		// The notify marker shows only when the strengthen level is below the selected hero's
		// level and both resources suffice. Because && short-circuits, CalculateNeededGem, and its
		// reset of _itemNeeded and _goldNeeded, runs only when the level test passes.
		if (DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv() < DataCenter.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()]._Level &&
            CalculateNeededGem(false))
        {
            m_goNotify.SetActive(true);
        }
        else
        {
            m_goNotify.SetActive(false);
        }
	}
	
	//加载装备条目
	private void AddEquip(ClickableSlotLogic slot) {
		int equipType = DataCenter.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._type;
		if (equipType < 1 || equipType > 5) {
			return;
		}
        int iItemID = slot.ItemId;
		EquipSlot.SetItemData(iItemID);
		UpdateUI();
	}

    /// <summary>
    /// Refreshes the view only when the received id is the stone or gold config id, so the owned
    /// counts and the notify marker stay current.
    /// </summary>
    private void AddItem(int aItemId)
    {
        if (aItemId == 120606021)
        {
            UpdateUI();
        }
        else if (aItemId == 120600001)
        {
            UpdateUI();
        }      
    }

	//强化满的最大等级
	private int GetEquipMaxStrengthenLv(int equipStrenConfigId) {
		int index = equipStrenConfigId;
		for (; ConfigMG.Ins.m_EquitStrengthenTable.GetConfig().ContainsKey(index); index++) {
			;
		}
		return index%100000 - 1;
	}
	
	//计算所需材料是否足够及需要重买
    private int GemNeededForItem(int itemConfig, int neededCount)
    {
        if (itemConfig == 0)
        {
            return 0;
        }
        var itemInBag = GlobalMG.Ins.m_PlayDataController.GetItemNumByConfigId(itemConfig);
        if (neededCount <= itemInBag)
        {
            _itemNeeded = neededCount;
            return 0;
        }

        var itemNeeded = neededCount - itemInBag;

		int itemPrice = 0;
		foreach(KeyValuePair<int, ShopConfig> ele in ConfigMG.Ins.m_ShopTable.GetConfig())
		{
			if (ele.Value.ItemID == itemConfig)
			{
				itemPrice = ele.Value.Price;
				break;
			}
		}

        _itemNeeded = itemInBag;
		return itemNeeded * itemPrice;
    }

    private int GemNeededForCoin()
    {
        if (GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) >= _consumeItemNum2)
        {
            _goldNeeded = _consumeItemNum2;
            return 0;
        }

        _goldNeeded = GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
        int coinNeeded = Mathf.CeilToInt((_consumeItemNum2 - GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD)) * 1f / 1000f);

		return coinNeeded;

    }

	//计算重购材料是否需
	private bool CalculateNeededGem(bool bPopBox)
	{
		_itemNeeded = 0;
		_goldNeeded = 0;

		if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
            ResourceType.CONSUME_ITEM, _consumeItemNum1, 
			bPopBox, 120606021)) {
			return false;
		}
		else if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(
			ResourceType.GOLD, _consumeItemNum2, bPopBox)) {
			return false;
		}

        _itemNeeded = _consumeItemNum1;
        _goldNeeded = _consumeItemNum2;
		return true;
	}
		
    /// <summary>
    /// Computes the cost of going from the current strengthen level to the next, so curLevel is the
    /// target level. Each resource is a base value plus a per-level term, plus extra per-level
    /// terms above 25 and above 50. With settings 100, 50, 20, 10 and target 30: 100 + 1500 + 5×20
    /// + 0 = 1700, and 1700/100 gives 17 stones. The gold sum uses settings 5 to 8 and is not
    /// divided.
    /// </summary>
    private void CalculateNeededResourceNum()
    {
        int curLevel = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv() + 1;

        _consumeItemNum1 = (int)((ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen1").Value
                            + curLevel * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen2").Value
                            + Mathf.Max(curLevel - 25, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen3").Value
                            + Mathf.Max(curLevel - 50, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen4").Value) * 1f / 100);

        _consumeItemNum2 = ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen5").Value
                            + curLevel * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen6").Value
                            + Mathf.Max(curLevel - 25, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen7").Value
                            + Mathf.Max(curLevel - 50, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen8").Value;        
    }    
	
	//计算重购总消耗升级石数目
	private int CalculateNeededItem(int topLevel)
	{
		int oriStrengthenLv = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv();
		int totalConsumeItemNum1 = 0;
		while (oriStrengthenLv < topLevel)
		{
			oriStrengthenLv++;
			int consumeItemNum1 = (int)((ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen1").Value
                            + oriStrengthenLv * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen2").Value
                            + Mathf.Max(oriStrengthenLv - 25, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen3").Value
                            + Mathf.Max(oriStrengthenLv - 50, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen4").Value) * 1f / 100);
			totalConsumeItemNum1 += consumeItemNum1;
		}
		return totalConsumeItemNum1;
	}
	
	//计算重购总消耗金币数
	private int CalculateNeededCoin(int topLevel)
	{	
		int oriStrengthenLv = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv();
		int totalConsumeItemNum2 = 0;
        while (oriStrengthenLv < topLevel)
        {
            oriStrengthenLv++;
			int consumeItemNum2 = ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen5").Value
                            + oriStrengthenLv * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen6").Value
                            + Mathf.Max(oriStrengthenLv - 25, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen7").Value
                            + Mathf.Max(oriStrengthenLv - 50, 0) * ConfigMG.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen8").Value;
            totalConsumeItemNum2 += consumeItemNum2;
        }
		return totalConsumeItemNum2;
	}
	
	// 发送强化装备请求
	private void SendEquipStrengthenRequest()
	{
		Cmd.ItemIdx_Request req = new Cmd.ItemIdx_Request();
		req.itemidx = EquipSlot.ItemId;
		
		NetMG.Ins.SendToMainSrv<Cmd.ItemIdx_Request>(Net.NetProtocol.CP_INTENSIFY_ITEM, req);
        EquipUpgradeBtn.GetComponent<UIButton>().isEnabled = false;
	}

	// 强化装备
	private bool EquipUpgrade()
	{
        if (DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv()
            >= DataCenter.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()]._Level)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
			                                             GameAlertType.kPopWithCombatEventData,
			                                             MsgAlertType.kNone,new CombatEventData(210100088, string.Empty, false, false),null,null);
            return false;
        }

        if (CalculateNeededGem(false))
	    {
			SendEquipStrengthenRequest();
            return true;
	    }
        return false;


	}
	
	// 取消自动强化
	private void CancelAutoUpgradeEquip()
	{
		_isAutoUpgrading = false;
		_isLastAutoUpgradSuccess = false;
		EquipAutoUpgradeBtn.transform.FindChild("Label").GetComponent<UILabel>().text = Localization.Localize("Button_Strengthen_Onekey");
		EquipAutoUpgradeBtn.transform.FindChild("Block").gameObject.SetActive(false);
		CancelInvoke("AutoUpgradeEquip");
	}
	
	// 退出强化
	public void ReturnEquip()
	{
	}

	// 添加金币按钮被点击
	private void OnAddGoldBtnClicked(GameObject go)
	{

		GetGoodWayPanelUIScript.Create(120600001, _consumeItemNum2);
	}
	
	// 添加强化石按钮被点击
	private void OnAddStoneBtnClicked(GameObject go)
	{
       
	   GetGoodWayPanelUIScript.Create(120606021, _consumeItemNum1);
	}
	
	// 强化按钮被点击
	private void OnEquipUpgradeBtnClicked(GameObject go)
	{
		EquipUpgrade();
	}

	// 强化到最高按钮被点击
	private void OnEquipUpToTopBtnClicked(GameObject go)
	{
        if (DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv()
            >= DataCenter.Ins.m_PlayerData.m_RoleDatas[RolePanelScript.GetselectHeroId()]._Level)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
			                                             GameAlertType.kPopWithCombatEventData,
			                                             MsgAlertType.kNone,new CombatEventData(210100088, string.Empty, false, false),null,null);
            return;
        }

        if (!CalculateNeededGem(true))
		{
			return;
		}
		
		
		//从服务器获得能强到的最高等级，根据此数值计算总消耗
		Cmd.ItemIdx_Request equipStrengthenRequestData = new Cmd.ItemIdx_Request();
		equipStrengthenRequestData.itemidx = EquipSlot.ItemId;
		
		NetMG.Ins.SendToMainSrv<Cmd.ItemIdx_Request>(NetProtocol.CP_INTFULL_ITEM, equipStrengthenRequestData);
        EquipUpToTopBtn.GetComponent<UIButton>().isEnabled = false;
		
		
		
	}
	
	// 自动强化按钮被点击
	private void OnEquipAutoUpgradeBtnClicked(GameObject go)
	{
		if (!_isAutoUpgrading)
		{
			if (EquipUpgrade())
			{
				_isAutoUpgrading = true;
				
				EquipAutoUpgradeBtn.transform.FindChild("Label").GetComponent<UILabel>().text = 
					Localization.Localize("Button_Strengthen_Cancel");
				EquipAutoUpgradeBtn.transform.FindChild("Block").gameObject.SetActive(true);
                InvokeRepeating("AutoUpgradeEquip", _autoUpgradeInterval, _autoUpgradeInterval);
			}			
		}
		else
		{
			CancelAutoUpgradeEquip();
		}		
	}
	
	// 自动强化
	private void AutoUpgradeEquip()
	{
		if (!_isLastAutoUpgradSuccess)
		{
			return;
		}
		
		_isLastAutoUpgradSuccess = false;

		// 如果一次强化失败，就取消自动强化
		if (!EquipUpgrade())
		{
			CancelAutoUpgradeEquip();
		}
	}
	
	// 点击物品
	private void OnSlotClicked(ClickableSlotLogic slot)
	{		
		GameObject staticInfoPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false);
		ItemStaticInfoScript itemInfoPanel = staticInfoPanel.GetComponent<ItemStaticInfoScript>();
        itemInfoPanel.SetItemInfo(DataCenter.Ins.m_PlayerData.m_ItemDatas[slot.ItemId], 1, 
                                   null, null, "", "");
		itemInfoPanel.SetPosition(new Vector3(0f,0f,0f));	
	}
	
	// 装备离开时的响应
	private void OnEquipRemoved(int selectedHeroId)
	{				
        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, DataCenter.Ins.m_PlayerData.m_RoleDatas[selectedHeroId].GetQuality());
	}	

    /// <summary>
    /// Re-enables the button first so it recovers on both error and success. A nonzero result stops
    /// auto strengthening and changes nothing else.
    /// </summary>
    private void OnEquipUpgradeSrvResponse(object _Data)
    {
        EquipUpgradeBtn.GetComponent<UIButton>().isEnabled = true;
        ushort result = (ushort)EventData.First(_Data);

        if (result != 0)
        {
            if (_isAutoUpgrading)
            {
                CancelAutoUpgradeEquip();
            }
            Debug.Log("equip strengthen server return error: " + result.ToString());
            return;
        }

        // Lets the next timer tick send again.
        if (_isAutoUpgrading)
        {
            _isLastAutoUpgradSuccess = true;
        }
	
        // Raises the level locally by one instead of reading it back from the server.
        int newStrengthenLv = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv() + 1;
        DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].SetStrengthenLv(newStrengthenLv);

		EventMG.GameEvent.PostEvent(GameEventType.StrengthLevelUpEquip, newStrengthenLv, null, EventHandleType.InUpdate);
		EventMG.GameEvent.PostEvent(GameEventType.StrengthEquipTimes, 1, null, EventHandleType.InUpdate);

        // Deducts what CalculateNeededGem stored when the request was checked. Gold goes out as a
        // broadcast with a negative amount, and stones are deleted from the bag.
        if (_goldNeeded > 0)
        {
            NotificationMG.Ins.Broadcast(AllEvent.Player_Gold_Change, -_goldNeeded);
        }

        if (_itemNeeded > 0)
        {
            GlobalMG.Ins.m_PlayDataController.DeleteItemFromConfigID(120606021, _itemNeeded);
        }

        // UpdateUI now computes costs and labels for the following level.
        UpdateUI();
        EquipSlot.SetItemData(EquipSlot.ItemId);
        // Deactivating and then activating re-enables the effect object even if it is still active
        // from a previous level-up.
        StrengthenLvUpEffect.SetActive(false);
        StrengthenLvUpEffect.SetActive(true);

        // Tells listeners which hero's equipment changed.
        NotificationMG.Ins.Broadcast(AllEvent.Role_Equip_Change,DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].heroID);
    }

    private void OnEquipUpgradeToTopSrvResponse(object _EventData)
    {
        // No auto-strengthen state is touched here; only the strengthen-to-top button is
        // re-enabled.
        EquipUpToTopBtn.GetComponent<UIButton>().isEnabled = true;
        ushort result = (ushort)EventData.First(_EventData);

        if (result != 0)
        {
            Debug.Log("CP_INTFULL_ITEM server return error: " + result.ToString());
            return;
        }

        // The second payload holds the serialized ItemData_Response with the item's new state.
        byte[] t2 = (byte[])EventData.Second(_EventData);

        ItemData_Response rsp = SerializerFunc.Deserialize<ItemData_Response>(t2);

        // The previous level and both totals have to be read before the item data is replaced
        // below. CalculateNeededCoin and CalculateNeededItem start from the level stored in
        // m_ItemDatas, and after the replacement they would find no levels to sum.
        int preStrLv = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv();
       
        int neededCoin = CalculateNeededCoin(rsp.level);
        int neededItem = CalculateNeededItem(rsp.level);
        
        NotificationMG.Ins.Broadcast(AllEvent.Player_Gold_Change, -neededCoin);
        GlobalMG.Ins.m_PlayDataController.DeleteItemFromConfigID(120606021, neededItem);

        // Replaces the whole item with the server's version instead of setting the level by hand.
        DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId] = new ItemData(rsp);

        int newStrengthenLv = DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].GetStrengthenLv();        
        EventMG.GameEvent.PostEvent(GameEventType.StrengthLevelUpEquip, newStrengthenLv, null, EventHandleType.Immediately);
        // Posts the number of levels gained, so going from 3 to 7 posts 4. These events use
        // Immediately, while single strengthening posts with InUpdate.
        EventMG.GameEvent.PostEvent(GameEventType.StrengthEquipTimes, newStrengthenLv - preStrLv, null, EventHandleType.Immediately);

        UpdateUI();

        EquipSlot.SetItemData(EquipSlot.ItemId);
        StrengthenLvUpEffect.SetActive(false);
        StrengthenLvUpEffect.SetActive(true);

        NotificationMG.Ins.Broadcast(AllEvent.Role_Equip_Change, DataCenter.Ins.m_PlayerData.m_ItemDatas[EquipSlot.ItemId].heroID);
    }



}
