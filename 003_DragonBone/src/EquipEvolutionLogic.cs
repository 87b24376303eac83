/*
 * Drives the equipment evolve panel: an equipment item picked elsewhere lands in the left slot and
 * its evolve config is looked up. The panel then shows one of three states: an empty slot, no
 * further evolve, or a before/after preview with material costs set against owned counts. The
 * evolve button sends the item index and a derived template key to the server. The response
 * handler either re-checks materials with popups, logs an error, or applies the result locally: it
 * deletes the old item and the consumed materials, loads the new item and shows a success popup.
 * AddEquip must fill m_EvBeforeItemData and EvBeforeItemid before UpdateUI reads them, and
 * _equipEvolveConfig is set only once the preview state has rendered.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;

public class EquipEvolutionLogic : DataUpdatePanel
{
    public ClickableSlotLogic EquipSlot;
    public ClickableSlotLogic EquipSlotRight;
    public UILabel EvBeforNameLabel;
    public UILabel EvAttriNameLabel;
    public UILabel EvValueBeforeLabel;
    public UILabel EvAttriLabel;
    public UILabel EquipLevelMaxLabel;
    public UILabel EquipAttriValueMaxLabel;
	public UILabel	costLabelTitle;
	public UILabel	costReviewTitle;
    public UILabel EquipLvMaxTips;
    public UILabel EvolutionBtnLabel;
    public UILabel StoneNameLabel;
    public UILabel StoneCostLabel;
    public UILabel GoldNameLabel;
    public UILabel GoldCostLabel;
    public UILabel MateriaNameLabel;
    public UILabel MateriaCostLabel;
    public UILabel EquipSlotEmptyInformLabel;
    public UILabel EquipLvMaxInformLabel;

    public UITexture GoldTexture;
    public UITexture StoneTexture;
    public UITexture MateriaTexture;

    public GameObject GoldAddBtn;
    public GameObject StoneAddBtn;
    public GameObject MateriaAddBtn;

    public GameObject EvolutionBtn;
    public GameObject EquipUpgradeNode;
    public GameObject EquipSlotEmptyNode;
    public GameObject EquipMaxLvNode;
	public GameObject EvolveLvUpEffect;
	public UISprite QualitySprite;
	
	/// <summary>
	/// _goldNeeded and _gemNeeded are written by GemNeededForCoin and CalculateNeededGem and read
	/// on a successful server response, where a positive value is broadcast as a negative token or
	/// gold change.
	/// </summary>
	private int _goldNeeded;
	private int _gemNeeded;
	private int _imagNeeded;

    /// <summary>
    /// Evolve config of the currently previewed item; null until SetEquipUpgradeNode reaches its
    /// end, read by the add-button handlers, AddItem and the server response.
    /// </summary>
    private EquitEvolveConfig _equipEvolveConfig;

    /// <summary>
    /// Inventory index of the item in the left slot; set by AddEquip and used to redraw the slot
    /// and to delete the old item after a successful evolve.
    /// </summary>
    int EvBeforeItemid;
	/// <summary>
	/// Inventory index of the evolved item as returned by the server; SuccessUIPanel and the final
	/// Role_Equip_Change broadcast look it up in the player's item data.
	/// </summary>
	int EvAfterItemid;

	ItemData m_EvBeforeItemData;

    /// <summary>
    /// Left slot's layout position captured in Start, so resetSlot can undo the horizontal centring
    /// done by SetEquipMaxLvNode.
    /// </summary>
    Vector3 EquipSlotOriPos;
    // Use this for initialization
    void Start()
    {
        // Each registration here has a matching removal in OnDestroy; adding one without the other
        // leaves a callback pointing at a destroyed panel.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_EVOLVE_ITEM, OnEquipEvolutionSrvResponse);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnEquipSelected);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, OnEquipRemoved);
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Get_Item, AddItem);
        UIEventListener.Get(EvolutionBtn).onClick = OnEvolutionBtnClicked;

        UIEventListener.Get(GoldAddBtn).onClick = OnGoldAddBtnClicked;
        UIEventListener.Get(StoneAddBtn).onClick = OnStoneAddBtnClicked;
        UIEventListener.Get(MateriaAddBtn).onClick = OnMateriaAddBtnClicked;

        EquipSlot.IsSmallIcon = true;
        EquipSlot.onItemClicked += OnSlotClicked;
        EquipSlot.IsEnableDrag = false;
        // Captured before any selection below can move the slot.
        EquipSlotOriPos = EquipSlot.transform.localPosition;

        EquipSlotRight.IsSmallIcon = true;
        EquipSlotRight.onItemClicked += OnSlotClickedRight;
        EquipSlotRight.IsEnableDrag = false;

        if (RoleEquipmentUiScript.currentHero != null)
		{
			UnityUtility.SetHeroColourByEvolveStar(QualitySprite, RoleEquipmentUiScript.currentHero.GetQuality());
		}
		// When a slot was already selected before this panel started, it is loaded immediately
		// instead of waiting for the next Role_Equip_Item_Selected notification.
		if (RoleEquipmentUiScript.m_CurrentSelectSlot != null)
		{
			OnEquipSelected(RoleEquipmentUiScript.m_CurrentSelectSlot);
		}
		// Hands UpdateUI to the DataUpdatePanel base together with this game object.
		AddDataUpdateFunc(UpdateUI, gameObject);
		setPanelLabel();
    }

    void OnDestroy() {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_EVOLVE_ITEM, OnEquipEvolutionSrvResponse);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnEquipSelected);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, OnEquipRemoved);
		Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Achievement_Data_Get_Item, AddItem);
	}

	/// <summary>
	/// OnDisable and OnEnable post disable/enable system events tagged PanelType.SystemEvolve each
	/// time the panel's active state changes.
	/// </summary>
	void OnDisable() {
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.SystemEvolve, null, EventHandleType.InUpdate);
	}

	void OnEnable() {
		EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.SystemEvolve, EventHandleType.Immediately, EventHandleType.InUpdate);
	}
	
	void setPanelLabel() {
		costLabelTitle.text = Localization.instance.Get("prefabs_71_01");
		costReviewTitle.text = Localization.instance.Get("prefabs_71_02");
		EquipLvMaxTips.text = Localization.instance.Get("prefabs_71_03");
		EvolutionBtnLabel.text = Localization.instance.Get("prefabs_71_04");
	}

    /// <summary>
    /// Chooses one of three panel states. An empty left slot shows the empty node; otherwise the
    /// evolve key is the item's config id plus 330000000, e.g. config 110203005 gives 440203005,
    /// and the preview is built only when that key exists in the evolve table, else the max-level
    /// node is shown.
    /// </summary>
    void UpdateUI()
    {
        if (!EquipSlot.HasItem())
        {
            SetEquipEmptyNode();
        }
        else
        {
            int iId = m_EvBeforeItemData._ConfigId + 330000000;

            if (!Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(iId))
            {
                SetEquipMaxLvNode();
            }
            else
            {
                SetEquipUpgradeNode(iId);
            }
        }
    }

    void SetEquipEmptyNode()
    {
        EquipUpgradeNode.SetActive(false);
        EquipSlotEmptyNode.SetActive(true);
        EquipMaxLvNode.SetActive(false);
    }

    void SetEquipMaxLvNode()
    {
		// Centres the left slot horizontally (x = 0, original y and z) because the right slot is
		// hidden in this state; resetSlot restores the original position.
		EquipSlot.transform.localPosition = new Vector3(0,EquipSlotOriPos.y,EquipSlotOriPos.z);
		EquipSlot.SetItemData(EvBeforeItemid);
		EquipSlotRight.gameObject.SetActive(false);

        // Name coloured by quality, followed by the strengthen level in NGUI colour markup where
        // [feda12] opens a colour and [-] closes it.
        EquipLevelMaxLabel.text = UnityUtility.GetItemNameWithQualityColor(m_EvBeforeItemData._ConfigId) + "[feda12]+" + m_EvBeforeItemData.GetStrengthenLv() +  "[-]";

        ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_EvBeforeItemData._ConfigId);

        // Shows the item's own current _basicValue, not the config's base value, under the
        // attribute name taken from the config's BasicAttribute.
        EquipAttriValueMaxLabel.text = "[3EBA00]" + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(itemconfig.BasicAttribute) + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)itemconfig.BasicAttribute, m_EvBeforeItemData._basicValue) + "[-]";

		EquipSlotRight.ResetItemData(false);

        EquipUpgradeNode.SetActive(false);
        EquipSlotEmptyNode.SetActive(false);
        // The button is disabled in this state; OnEquipSelected re-enables it only when its own
        // lookup key is found.
        EvolutionBtn.GetComponent<UIButton>().isEnabled = false;
        EquipMaxLvNode.SetActive(true);
    }
	
	/// <summary>
	/// Undoes SetEquipMaxLvNode's layout: restores the captured position, redraws the left slot
	/// from EvBeforeItemid, which must already be set, and shows the right slot again.
	/// </summary>
	void resetSlot() {
		EquipSlot.transform.localPosition = EquipSlotOriPos;
		EquipSlot.SetItemData(EvBeforeItemid);
		EquipSlotRight.gameObject.SetActive(true);
	}

    /// <summary>
    /// Fills the before/after preview and the material rows for the given evolve key. It re-derives
    /// a key from m_EvBeforeItemData and returns early, with only the before name filled, if that
    /// key is absent from the evolve table.
    /// </summary>
    void SetEquipUpgradeNode(int equipEvolveConfigId)
    {
        EquipUpgradeNode.SetActive(true);
        EquipSlotEmptyNode.SetActive(false);
        EquipMaxLvNode.SetActive(false);

		// set evolve item before
		EvBeforNameLabel.text = UnityUtility.GetItemNameWithQualityColor(m_EvBeforeItemData);
		EvBeforNameLabel.text += "[feda12]+" + m_EvBeforeItemData.GetStrengthenLv() + "[-]";

		int before_id = m_EvBeforeItemData._ConfigId;
		int equipevolveconfigid = before_id + 330000000;

		//找是否存在更高级的装备
		if (!Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(equipevolveconfigid))
		{
			return;
		}

		// set evolve item after
		EquitEvolveConfig equipEvolveConfig = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(equipevolveconfigid);
		// The after name shows the before item's strengthen level, the same value applied to the
		// preview item below.
		int equipafteritemconfigid = equipEvolveConfig.EvolveAfterItemID;

		EvAttriNameLabel.text = UnityUtility.GetItemNameWithQualityColor(equipafteritemconfigid);
		EvAttriNameLabel.text += "[feda12]+" + m_EvBeforeItemData.GetStrengthenLv() + "[-]";
		
		ItemConfig itemconfigbefore = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(before_id);

		if (!Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(equipEvolveConfigId))
		{
			EvValueBeforeLabel.text = ItemStaticInfoScript.ReturnStringFromRandMagicIndex(itemconfigbefore.BasicAttribute) + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)itemconfigbefore.BasicAttribute, m_EvBeforeItemData._basicValue);
		}
		else
		{
			EvValueBeforeLabel.text = ItemStaticInfoScript.ReturnStringFromRandMagicIndex(itemconfigbefore.BasicAttribute) + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)itemconfigbefore.BasicAttribute, m_EvBeforeItemData._basicValue);
		}

		// Built only to read _basicAttribute and _basicValue for the preview after its strengthen
		// level is set to match the current item.
		ItemData afteritemdata = new ItemData(equipafteritemconfigid);
		afteritemdata.SetStrengthenLv(m_EvBeforeItemData.GetStrengthenLv());
        EvAttriLabel.text = "[3EBA00]" + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(afteritemdata._basicAttribute) + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)afteritemdata._basicAttribute, afteritemdata._basicValue) + "[-]";

        // Stored in the field so the add buttons, AddItem and the server response read the same
        // material requirements later.
        _equipEvolveConfig = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(equipEvolveConfigId);
		
		TexTexture tmpTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_equipEvolveConfig.EvolveItemID1).IconName,Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_equipEvolveConfig.EvolveItemID1).IconAtlas);
		if (tmpTex != null)
		{
            tmpTex.setUITexture(StoneTexture);
		}
        // Icons are forced to a 30x30 scale after the texture is applied.
        StoneTexture.transform.localScale = new Vector3(30, 30, 1);
		StoneNameLabel.text = UnityUtility.GetItemNameWithQualityColor(_equipEvolveConfig.EvolveItemID1);
		StoneCostLabel.text = _equipEvolveConfig.EvolveItemNum1.ToString();

		// Appends the owned count in parentheses: red ([B22222]) when the requirement exceeds it,
		// green ([098C2B]) otherwise. Needing 10 with 4 owned gives 10([B22222]4[-]).
		if(_equipEvolveConfig.EvolveItemNum1 > Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID1))
		{
			StoneCostLabel.text += "([B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID1) + "[-])";
		}
		else
		{
			StoneCostLabel.text += "([098C2B]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID1) + "[-])";
		}
		
		// Material rows 2 and 3 are optional: an id of 0 hides that row's name, cost, icon and add
		// button, while row 1 is always shown.
		if (_equipEvolveConfig.EvolveItemID2 == 0)
		{
			GoldNameLabel.gameObject.SetActive(false);
			GoldCostLabel.gameObject.SetActive(false);
			GoldTexture.gameObject.SetActive(false);
            GoldAddBtn.SetActive(false);
		}
		else
		{
			GoldTexture.gameObject.SetActive(true);
			GoldNameLabel.gameObject.SetActive(true);
			GoldCostLabel.gameObject.SetActive(true);
            GoldAddBtn.SetActive(true);
			tmpTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_equipEvolveConfig.EvolveItemID2).IconName,Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_equipEvolveConfig.EvolveItemID2).IconAtlas);
			if (tmpTex != null)
            {
                tmpTex.setUITexture(GoldTexture);
			}
            GoldTexture.transform.localScale = new Vector3(30, 30, 1);
			GoldNameLabel.text = UnityUtility.GetItemNameWithQualityColor(_equipEvolveConfig.EvolveItemID2);
			GoldCostLabel.text = _equipEvolveConfig.EvolveItemNum2.ToString();
		}
		
		// This owned-count suffix is appended even when row 2 is hidden, comparing the requirement
		// with the count for id 0.
		if(_equipEvolveConfig.EvolveItemNum2 > Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID2))
		{
			GoldCostLabel.text += "([B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID2) + "[-])";
		}
		else
		{
			GoldCostLabel.text += "([098C2B]"+ Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID2) + "[-])";
		}
		
		if (_equipEvolveConfig.EvolveItemID3 == 0)
		{
			MateriaNameLabel.gameObject.SetActive(false);
			MateriaCostLabel.gameObject.SetActive(false);
			MateriaTexture.gameObject.SetActive(false);
            MateriaAddBtn.SetActive(false);
		}
		else
		{
			MateriaNameLabel.gameObject.SetActive(true);
			MateriaCostLabel.gameObject.SetActive(true);
			MateriaTexture.gameObject.SetActive(true);
            MateriaAddBtn.SetActive(true);
			tmpTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_equipEvolveConfig.EvolveItemID3).IconName,Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_equipEvolveConfig.EvolveItemID3).IconAtlas);
			if (tmpTex != null)
            {
                tmpTex.setUITexture(MateriaTexture);
			}
            MateriaTexture.transform.localScale = new Vector3(30, 30, 1);
			MateriaNameLabel.text = UnityUtility.GetItemNameWithQualityColor(_equipEvolveConfig.EvolveItemID3);
			MateriaCostLabel.text = _equipEvolveConfig.EvolveItemNum3.ToString();
		}
		
		if(_equipEvolveConfig.EvolveItemNum3 > Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID3))
		{
			MateriaCostLabel.text += "([B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID3) + "[-])";
		}
		else
		{
			MateriaCostLabel.text += "([098C2B]"+ Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_equipEvolveConfig.EvolveItemID3) + "[-])";
		}
    }

    // UI Event
    bool AddEquip(ClickableSlotLogic slot)
    {
		// Only items whose _type is between 1 and 5 inclusive are accepted; any other type leaves
		// the panel's state untouched and returns false.
		int type = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._type;
		if(type < 1 || type > 5)
		{
			return false;
		}
		
        int iId = slot.ItemId;
		// The index is stored before resetSlot, which redraws the left slot from it, and the item
		// data is fetched before UpdateUI, which reads it.
		EvBeforeItemid = iId;
		
		resetSlot();
        m_EvBeforeItemData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[iId];

        UpdateUI();

        return true;
    }
	
	/// <summary>
	/// Walks consecutive keys upward while the evolve table contains them, then returns the first
	/// missing key mod 100000, minus one. Starting at 330000001 with keys up to 330000004 present,
	/// the loop stops at 330000005 and returns 5 - 1 = 4; an absent start key returns start mod
	/// 100000 minus one.
	/// </summary>
	int GetEquipMaxStrengthenLv(int equipEvolveConfigId)
	{
		int iMaxLvEquipCoinfigId = equipEvolveConfigId;
		while (Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(iMaxLvEquipCoinfigId))
		{
			iMaxLvEquipCoinfigId++;
		}
		return (iMaxLvEquipCoinfigId % 100000) - 1;
	}
	
	/// <summary>
	/// Gem cost to cover a shortfall of one material: 0 for id 0 or when enough is owned, else
	/// missing count times the Price of the first shop entry with that ItemID, or 0 if none
	/// matches. Needing 5 with 2 owned at price 20 gives 3 * 20 = 60.
	/// </summary>
	int GemNeededForItem(int itemConfig, int neededCount)
	{
		if (itemConfig == 0)
		{
			return 0;
		}
		
		int globalCount = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(itemConfig);
		if (neededCount <= globalCount)
		{
			return 0;
		}
		
		int itemCount = neededCount - globalCount;
		int itemPrice = 0;
		foreach (var item in Singleton<ConfigMG>.Ins.m_ShopTable.GetConfig())
		{
			if (item.Value.ItemID == itemConfig)
			{
				itemPrice = item.Value.Price;
				break;
			}
		}
		
		return itemCount * itemPrice;
	}
	
	/// <summary>
	/// Also sets _goldNeeded to the gold that can be spent. With enough gold it is the full
	/// EvolveItemNum2 and no gems are needed; otherwise it is all owned gold and the shortfall
	/// costs one gem per started 1000. Needing 2500 with 800 owned gives _goldNeeded 800 and
	/// ceil(1700/1000) = 2 gems.
	/// </summary>
	int GemNeededForCoin()
	{
		if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) >= _equipEvolveConfig.EvolveItemNum2)
		{
			_goldNeeded = _equipEvolveConfig.EvolveItemNum2;
			return 0;
		}
		else
		{
			_goldNeeded = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
			int num = Mathf.CeilToInt((_equipEvolveConfig.EvolveItemNum2 - Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD))*1f/1000);
			return num;
		}
	}
	
	/// <summary>
	/// Resets both counters, then counts gems only for material row 1; _goldNeeded stays 0 unless
	/// GemNeededForCoin runs afterwards.
	/// </summary>
	int CalculateNeededGem()
	{
		_goldNeeded = 0;
		_gemNeeded = 0;
		
		_gemNeeded += GemNeededForItem(_equipEvolveConfig.EvolveItemID1, _equipEvolveConfig.EvolveItemNum1);

		return _gemNeeded;
	}

    void SendEquipStrengthenRequest()
    {
		// The request is blocked only when the resource check fails and gems are actually needed;
		// a failed check with _gemNeeded at 0 still sends.
		if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, _gemNeeded, true, 120601001))
		{
			if(_gemNeeded > 0)
				return;
		}
		
		ItemIdx_Request tmpReq = new ItemIdx_Request();
		tmpReq.itemidx = EquipSlot.ItemId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<ItemIdx_Request>(NetProtocol.CP_EVOLVE_ITEM, tmpReq);

    }

    public void ReturnEquip()
    {
    }

    // UI Event
    void OnEvolutionBtnClicked(GameObject go)
    {
        // Sends the item index and a template key with no client-side material check; shortages
        // come back as protocol id 1083 in OnEquipEvolutionSrvResponse.
        EquipEvolve_Request tmpReq = new EquipEvolve_Request();
        tmpReq.itemidx = EquipSlot.ItemId;

		int before_id = m_EvBeforeItemData._ConfigId;
		// Keeps the last six digits of the config id and adds 450000000, e.g. 110203005 gives
		// 203005 + 450000000 = 450203005; this is a different key from the config id + 330000000
		// used by UpdateUI.
		int after_id =(before_id % 1000000) + 450000000;

        tmpReq.templateidx = after_id;
		
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<EquipEvolve_Request>(NetProtocol.CP_EVOLVE_ITEM, tmpReq);
    }

    /// <summary>
    /// The three add buttons map to material rows 2, 1 and 3 and pass the full required count, not
    /// the shortfall.
    /// </summary>
    void OnGoldAddBtnClicked(GameObject go)
    {
        DoClickNeedItemEvent(_equipEvolveConfig.EvolveItemID2, _equipEvolveConfig.EvolveItemNum2);
    }

    void OnStoneAddBtnClicked(GameObject go)
    {
        DoClickNeedItemEvent(_equipEvolveConfig.EvolveItemID1, _equipEvolveConfig.EvolveItemNum1);
    }

    void OnMateriaAddBtnClicked(GameObject go)
    {
        DoClickNeedItemEvent(_equipEvolveConfig.EvolveItemID3, _equipEvolveConfig.EvolveItemNum3);
    }

    /// <summary>
    /// Opens a sourcing panel for a material with the given count: a nonzero CombineId opens the
    /// combine panel, otherwise the get-way panel opens; an unknown config id only logs.
    /// </summary>
    void DoClickNeedItemEvent(int iItemId,int iItemNum)
    {
		ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
		if(itemconfig == null)
		{
			Debug.Log("ItemTable is not exeist key "+iItemId);
			return ;
		}
		if(itemconfig.CombineId != 0)
		{
		    HeroAdvancedCombinePanelLogic.Create(iItemId, iItemNum);
		}
	    else
		{
			GetGoodWayPanelUIScript.Create(iItemId, iItemNum);	
		}
	}
	
	/// <summary>
	/// Shows the info popup for the owned item instance behind the left slot, centred at the
	/// origin.
	/// </summary>
	void OnSlotClicked(ClickableSlotLogic slot)
	{
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
        ItemStaticInfoScript script = go.GetComponent<ItemStaticInfoScript>();
        go.GetComponent<ItemStaticInfoScript>().SetItemInfo(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId], 1, null, null);
		script.SetPosition(new Vector3(0, 0, 0));
	}
	
	/// <summary>
	/// The right slot holds only a config id; 0 means nothing is previewed, so no popup opens.
	/// </summary>
	void OnSlotClickedRight(ClickableSlotLogic slot)
	{
		if(slot.ItemConfigId == 0)
		{
			return ;
		}
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false, UIEffectType.None);
        ItemStaticInfoScript script = go.GetComponent<ItemStaticInfoScript>();
        go.GetComponent<ItemStaticInfoScript>().SetItemInfo(slot.ItemConfigId, 1, null, null);
		script.SetPosition(new Vector3(0, 0, 0));
	}
	
	// UI Event
	void OnEquipRemoved(int selectedHeroId)
	{
		// Subscribed to Select_Hero; it only recolours QualitySprite by the newly selected hero's
		// quality.
		UnityUtility.SetHeroColourByEvolveStar(QualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[selectedHeroId].GetQuality());
	}

    /// <summary>
    /// Refreshes only when the acquired item is one of the current config's three materials; before
    /// any preview has rendered the config is null and the event is ignored.
    /// </summary>
    void AddItem(int aItemId) {
		if(_equipEvolveConfig == null) {
			return;
		}
		if(aItemId == _equipEvolveConfig.EvolveItemID1) {
			UpdateUI();
		}
		else if(aItemId == _equipEvolveConfig.EvolveItemID2){
			UpdateUI();
		}
        else if (aItemId == _equipEvolveConfig.EvolveItemID3) {
			UpdateUI();
		}
    }
	
	// UI Event
	bool OnEquipAdded(ClickableSlotLogic slot)
	{
		// Returns whether AddEquip accepted the slot's item.
		return AddEquip(slot);
	}
	
	// UI Event
	void OnEquipSelected(ClickableSlotLogic slot)
	{
		// Loads the item and redraws, then looks up the config id mod 1000000 plus 450000000. If
		// that key is absent it returns, leaving the button as the redraw set it; otherwise the
		// right slot previews the evolved item and the button is enabled, overriding the disable
		// in SetEquipMaxLvNode.
		AddEquip (slot);

		int before_id = m_EvBeforeItemData._ConfigId;
		int equipevolveconfigid = (before_id % 1000000) + 450000000;

		//如果没有解锁则直接退出，直接为满级
		if (!Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(equipevolveconfigid))
		{
			return;
		}

		EquitEvolveConfig equitevolveconfig = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(equipevolveconfigid);
       
		if(equitevolveconfig == null)
		{
			DebugEx.Error("vxdfsdfsdf");
		}
		EquipSlotRight.SetItemDataByConfigId(equitevolveconfig.EvolveAfterItemID);
       
		// support evolution directly
		EvolutionBtn.GetComponent<UIButton>().isEnabled = true;
	}

    // Srv Event
    void OnEquipEvolutionSrvResponse(object _Obj)
    {
        // EventData carries a result code first and the payload bytes second; 0 applies the
        // response, 1083 runs the material re-check, and any other code is only logged.
        ushort protocolID = (ushort)EventData.First(_Obj);
        if(protocolID == 1083)
        {
            // Protocol id 1083 is not dropped outright. Each configured material is re-checked
            // with a popup, and the handler then returns without applying the response, whether
            // or not one is short.
            if (_equipEvolveConfig.EvolveItemID1 != 0 && !Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, _equipEvolveConfig.EvolveItemNum1, true, _equipEvolveConfig.EvolveItemID1))
            {
                return;
            }
            if (_equipEvolveConfig.EvolveItemID2 != 0 && !Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, _equipEvolveConfig.EvolveItemNum2, true, _equipEvolveConfig.EvolveItemID2))
            {
                return;
            }
            if (_equipEvolveConfig.EvolveItemID3 != 0 && !Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, _equipEvolveConfig.EvolveItemNum3, true, _equipEvolveConfig.EvolveItemID3))
            {
                return;
            }
            return;
        }
        else if(protocolID != 0)
        {
            DebugEx.Error("CP_EVOLVE_ITEM error" + protocolID);
            return;
        }

		byte[] bytes = (byte[])EventData.Second(_Obj);
        ItemData_Response equipData = SerializerFunc.Deserialize<ItemData_Response>(bytes);
		
		//更新数据层
		Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromItemID(EvBeforeItemid,1);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, equipData);
		EvAfterItemid =equipData.itemidx;
		//强化消耗钻石和金币
		if(_gemNeeded > 0)
		{
			// Only positive amounts are broadcast, as negative deltas, using whatever the last gem
			// and gold calculation left in these fields.
			Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -_gemNeeded);
		}
		if(_goldNeeded > 0)
		{
			Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -_goldNeeded);
		}
		
		// Each configured material is removed locally by config id in its required amount; rows
		// with id 0 are skipped, matching the rows the preview shows.
		if (_equipEvolveConfig.EvolveItemID1 != 0)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(_equipEvolveConfig.EvolveItemID1, _equipEvolveConfig.EvolveItemNum1);
		}
		if (_equipEvolveConfig.EvolveItemID2 != 0)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(_equipEvolveConfig.EvolveItemID2, _equipEvolveConfig.EvolveItemNum2);
		}
		if (_equipEvolveConfig.EvolveItemID3 != 0)
		{
			Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(_equipEvolveConfig.EvolveItemID3, _equipEvolveConfig.EvolveItemNum3);
		}
        //强化成功
        //更新UI
        UpdateUI();
		// Deactivating then reactivating the effect object gives it a fresh enable even if it is
		// still active from an earlier evolve.
		EvolveLvUpEffect.SetActive(false);
		EvolveLvUpEffect.SetActive(true);
        // m_EvBeforeItemData is not reassigned on this path, so UpdateUI above and SuccessUIPanel
        // read the pre-evolve item's config id and strengthen level.
        SuccessUIPanel();
        // The closing Role_Equip_Change broadcast reads the heroID of the new item by
        // EvAfterItemid, so that entry must exist after the Items_Load_One_With_Srv broadcast.
        EventMG.GameEvent.PostEvent(GameEventType.UpgradeEquipTimes);
		//修改基础装备
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Equip_Change, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[EvAfterItemid].heroID);
    }

	/// <summary>
	/// Opens the modal success popup and fills it from the modulo-keyed evolve config; if that
	/// config is missing it logs and returns with the popup open but unfilled. The before side
	/// shows the config's base BasicValue. The after side reads the new item's strengthen level by
	/// EvAfterItemid and its value from a temporary ItemData at the old level, and OnConfirm is
	/// wired as the confirm callback.
	/// </summary>
	void SuccessUIPanel() {
		int before_id = m_EvBeforeItemData._ConfigId;
		GameObject SuccessPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.EvolutionPanel, false, UIEffectType.None);

		int equipevolveconfigid = (before_id % 1000000) + 450000000;
		EquitEvolveConfig evolveConfig = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(equipevolveconfigid);

		if(evolveConfig == null)
		{
			DebugEx.Error("can not find EquitEvolveConfig for id: " + equipevolveconfigid);
			return ;
		}
		SuccessPanel.GetComponent<EquipEvolutionHint>().SuccessfulRight.SetItemDataByConfigId(evolveConfig.EvolveAfterItemID);
		SuccessPanel.GetComponent<EquipEvolutionHint>().SuccessfulRight.IsSmallIcon = true;
		
		SuccessPanel.GetComponent<EquipEvolutionHint>().SfulBeforNameLabel.text = UnityUtility.GetItemNameWithQualityColor(before_id);
		SuccessPanel.GetComponent<EquipEvolutionHint>().SfulBeforNameLabel.text = SuccessPanel.GetComponent<EquipEvolutionHint>().SfulBeforNameLabel.text + "[feda12]+" + m_EvBeforeItemData.GetStrengthenLv() + "[-]";

		SuccessPanel.GetComponent<EquipEvolutionHint>().SfulAttriNameLabel.text = UnityUtility.GetItemNameWithQualityColor(evolveConfig.EvolveAfterItemID);
		SuccessPanel.GetComponent<EquipEvolutionHint>().SfulAttriNameLabel.text = SuccessPanel.GetComponent<EquipEvolutionHint>().SfulAttriNameLabel.text + "[feda12]+" + Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[EvAfterItemid].GetStrengthenLv() + "[-]";
		
		ItemConfig itemconfigbefore = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(before_id);
		SuccessPanel.GetComponent<EquipEvolutionHint>().SfulValueBeforeLabel.text = "[FFFFFF]" + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(itemconfigbefore.BasicAttribute) + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)itemconfigbefore.BasicAttribute, itemconfigbefore.BasicValue) + "[-]";

		ItemData afteritemdata = new ItemData(evolveConfig.EvolveAfterItemID);
		afteritemdata.SetStrengthenLv(m_EvBeforeItemData.GetStrengthenLv());
		SuccessPanel.GetComponent<EquipEvolutionHint>().SfulAttriLabel.text = "[3EBA00]" + ItemStaticInfoScript.ReturnStringFromRandMagicIndex(afteritemdata._basicAttribute) + "+" + UnityUtility.GetProtertyValueString((AllAttributeType)afteritemdata._basicAttribute, afteritemdata._basicValue) + "[-]";
		SuccessPanel.GetComponent<EquipEvolutionHint>()._clickdele = OnConfirm;

	}

	/// <summary>
	/// Re-runs selection with the left slot so the panel rebuilds from whatever item that slot now
	/// holds.
	/// </summary>
	void OnConfirm()
	{
		OnEquipSelected(EquipSlot);
	}
}
