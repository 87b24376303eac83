/*
 * Runs the equipment reform panel. An equipment slot takes a selected item, and up to five lock
 * buttons show that item's random properties with their configured ranges. Two buttons send an
 * EquipWash_Request: type 1 is paid with config item 120606007, and type 2 is paid with gold and
 * is disabled once every unlocked value sits at its maximum. Selecting an item goes through
 * CanEquipReform into the slot and RefreshUI, lock clicks re-price both actions, and a button
 * click sends the locked property types to the server. The reply updates the local item and
 * currency, keeps the previous data in lastAttributeItem to highlight increases, and re-applies
 * the locks. _EquipId, _ReformCost, _StrengthValueCost and _LockedPropertyTypes carry state
 * between these steps, so the costs checked on a click are the ones from the last price refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;
using ProtoBuf;

public class EquipReformLogic : DataUpdatePanel {

    public GameObject EquipReformBtn;
    public GameObject StrengthValueBtn;
    public GameObject EquipSlotGO;

    public UILabel EquipNameLabel;
    public UILabel EquipReformCostLabel;
    public UILabel StrengthValueCostLabel;
    public UILabel CostStrLabel;
    public UILabel LockDescLabel;
    
    public UITexture ReformStoneTexture;
    public UISprite StrengthValueSprite;

    public UILabel ReformStoneLabel;
    public UILabel CurrentTotallLabel;

    /// <summary>
    /// Filled by FindResources with the five PropertyBtn objects, in the same order as
    /// _EquipReformLockBtnLogics.
    /// </summary>
    private List<GameObject> _PropertyLockBtns = new List<GameObject>();
    private ClickableSlotLogic _EquipSlot;
    private int _EquipId;
    private int _ReformCost;
    private int _StrengthValueCost;

    /// <summary>
    /// Index i matches the item's _randomMagic[i]; RefreshUI, the price methods and the lock loops
    /// all rely on exactly five entries existing.
    /// </summary>
    List<EquipReformLockBtnLogic> _EquipReformLockBtnLogics = new List<EquipReformLockBtnLogic>();

    /// <summary>
    /// Property types that were locked when the last request was sent; OnEquipReformFinished
    /// re-locks the matching buttons after RefreshUI has reset them.
    /// </summary>
    List<int> _LockedPropertyTypes = new List<int>();

    /// <summary>
    /// The item data as it was before the last successful response, used by RefreshUI with
    /// request_type 2 to mark values that went up.
    /// </summary>
    ItemData lastAttributeItem;
    /// <summary>
    /// Registers the network and notification handlers that OnDestroy removes; FindResources has to
    /// run before RefreshUI, because RefreshUI indexes all five lock buttons.
    /// </summary>
    void Start () {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_EQUIP_WASH, OnEquipReformFinishedSrvResponse);
        Singleton<NotificationMG>.Ins.AddListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnEquipAdded);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, OnEquipRemoved);
        FindResources();
        _EquipSlot = EquipSlotGO.GetComponent<ClickableSlotLogic>();
        _EquipSlot.IsSmallIcon = true;
        _EquipSlot.IsEnableDrag = false;
        _EquipSlot.onItemClicked += OnSlotClicked;
        // Both buttons share one handler, which tells them apart by the clicked GameObject.
        UIEventListener.Get(EquipReformBtn).onClick = OnEquipReformBtnClicked;
        UIEventListener.Get(StrengthValueBtn).onClick = OnEquipReformBtnClicked;
        // The slot starts empty here, so this takes the _EquipId == 0 branch and disables both
        // action buttons.
        RefreshUI();
        AddDataUpdateFunc(RefreshEquipReformPriceLaber, gameObject);
    }

    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_EQUIP_WASH, OnEquipReformFinishedSrvResponse);
        Singleton<NotificationMG>.Ins.RemoveListener<ClickableSlotLogic>(AllEvent.Role_Equip_Item_Selected, OnEquipAdded);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, OnEquipRemoved);
    }

    void OnDisable()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.SystemReform, null, EventHandleType.InUpdate);
    }

    void OnEnable()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.SystemReform, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    void FindResources()
    {
        // Expects children EquipInfor/PropertyBtn1 to PropertyBtn5; a missing child makes
        // FindChild return null and the .gameObject access throw.
        for (int i = 0; i < 5; i++ )
        {
            string name = "PropertyBtn" + (i + 1).ToString();
            Transform trans = transform.FindChild("EquipInfor").FindChild(name);
            _PropertyLockBtns.Add(trans.gameObject);
            _EquipReformLockBtnLogics.Add(trans.GetComponent<EquipReformLockBtnLogic>());
            // Lock clicks re-price both actions through RefreshPriceLabel.
            _EquipReformLockBtnLogics[i].onBtnClicked = RefreshPriceLabel;
            _EquipReformLockBtnLogics[i].checkLockCount = CheckLockCount;
        }
    }

    void OnSlotClicked(ClickableSlotLogic slot)
    {
        // Opens the item info modal for the slot's item, centered at the origin.
        GameObject obj = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo);
        ItemStaticInfoScript script = obj.GetComponent<ItemStaticInfoScript>();
        obj.GetComponent<ItemStaticInfoScript>().SetItemInfo(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId], 1, null, null);
        script.SetPosition(Vector3.zero);
    }

    /// <summary>
    /// Listens to Select_Hero, so switching hero clears the slot and redraws the empty state.
    /// </summary>
    void OnEquipRemoved(int selectedHeroId)
    {
        if (!_EquipSlot.HasItem()) return;

        _EquipSlot.ResetItemData(false);
        RefreshUI();
    }

    void RefreshUI(int request_type = 1)
    {
        // _EquipId mirrors the slot, and 0 means empty; every other method reads the item through
        // this id.
        _EquipId = _EquipSlot.ItemId;
        if (_EquipId == 0)
        {
            EquipNameLabel.text = string.Empty;
            // Empty state: all five buttons stay active but reset, labels are cleared and both
            // action buttons are disabled.
            for (int i = 0; i < 5; i++)
            {
                _EquipReformLockBtnLogics[i].gameObject.SetActive(true);
                _EquipReformLockBtnLogics[i].ResetData();
            }
            EquipReformCostLabel.text = string.Empty;
            CurrentTotallLabel.text = string.Empty;

            CostStrLabel.text = string.Empty;
            LockDescLabel.text = string.Empty;
            ReformStoneTexture.gameObject.SetActive(false);
         
            StrengthValueCostLabel.text = string.Empty;
            StrengthValueSprite.gameObject.SetActive(false);
            EquipReformBtn.GetComponent<UIButton>().isEnabled = false;
            StrengthValueBtn.GetComponent<UIButton>().isEnabled = false;
            return;
        }

        CostStrLabel.text = Localization.instance.Get("AttributeChange_002");
        ReformStoneLabel.text = Localization.instance.Get("AttributeChange_003");
        LockDescLabel.text = Localization.instance.Get("AttributeChange_004");

        // The stone icon comes from the item table entry 120606007, the same config id charged for
        // type 1 reforms.
        string IconName = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120606007).IconName;
        string IconAtlas = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120606007).IconAtlas;
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(IconName, IconAtlas);
        if (tex != null)
            tex.setUITexture(ReformStoneTexture);
        ReformStoneTexture.transform.localScale = new Vector3(35, 35, 35);
        ReformStoneTexture.gameObject.SetActive(true);
        StrengthValueSprite.gameObject.SetActive(true);
        ItemData equipData = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId];
        EquipNameLabel.text = UnityUtility.GetItemNameWithQualityColor(equipData);

        // Button i shows _randomMagic[i], and buttons beyond the item's property count are hidden.
        // ResetData drops any lock, which is why OnEquipReformFinished re-applies them afterwards.
        for (int i = 0; i < 5; i++)
        {
            _EquipReformLockBtnLogics[i].ResetData();
            if (i >= equipData._randomMagic.Count)
            {
                _EquipReformLockBtnLogics[i].gameObject.SetActive(false);
            }
            else
            {
                int PropertyType  = equipData._randomMagic[i].randomMagicType;
                Vector2 PropertyRange = GetRandomPropertyValueRange(equipData._ConfigId ,equipData._randomMagic[i].randomMagicType);
                _EquipReformLockBtnLogics[i].SetData((AllAttributeType)PropertyType, equipData._randomMagic[i].randomMagicValue, PropertyRange);
              
                _EquipReformLockBtnLogics[i].gameObject.SetActive(true);
                // Only after a type 2 response does a value higher than in lastAttributeItem show
                // ValueAddSprite. Otherwise, including every type 1 response and the initial fill,
                // the marker is hidden and the effect plays. Example: old 12, new 15 under type 2
                // shows the marker.
                if (request_type == 2 && equipData._randomMagic[i].randomMagicValue > lastAttributeItem._randomMagic[i].randomMagicValue)
                {
                    _EquipReformLockBtnLogics[i].ValueAddSprite.gameObject.SetActive(true);
                }
                else
                {
                    _EquipReformLockBtnLogics[i].ValueAddSprite.gameObject.SetActive(false);
                    _EquipReformLockBtnLogics[i].PlayEffect();
                }
            }
        }
        // Prices depend on the lock count, which ResetData just set to zero, so this recomputes
        // them for the unlocked state.
        RefreshPriceLabel();
        EquipReformBtn.GetComponent<UIButton>().isEnabled = true;
        StrengthValueBtn.GetComponent<UIButton>().isEnabled = true;
    }

    /// <summary>
    /// Returns false, with an alert, when the current locks plus one would reach the property
    /// count. Example: four properties with three locked gives 3 + 1 &gt;= 4, so it refuses; with
    /// two locked it returns true.
    /// </summary>
    bool CheckLockCount()
    {
        int TempLockCount = 0;
        foreach (EquipReformLockBtnLogic logic in _EquipReformLockBtnLogics)
        {
            if (logic.IsLocked)
                TempLockCount++;
        }
        if (TempLockCount + 1 >= Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId]._randomMagic.Count)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100035));
            return false;
        }
        return true;
    }

    void RefreshPriceLabel()
    {
        RefreshEquipReformPriceLaber();   
        RefreshStrengthValuePriceLaber();
    }

    /// <summary>
    /// Reform cost is the per-lock price from setting key "Xilian" plus quality minus one, times
    /// locks plus one. Example: quality 3 reads "Xilian2", and a price of 10 with two locks gives 3
    /// × 10 = 30.
    /// </summary>
    void RefreshEquipReformPriceLaber()
    {
        if (_EquipId == 0) return;
        int quality = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId]._quality;
        int ReformStonePrice = 0;
        int TempLockCount = 0;

        foreach (EquipReformLockBtnLogic logic in _EquipReformLockBtnLogics)
        {
            if (logic.IsLocked)
                TempLockCount++;
        }

        ReformStonePrice = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("Xilian" + (quality - 1).ToString()).Value;
        _ReformCost = (TempLockCount + 1) * ReformStonePrice;
        EquipReformCostLabel.text = _ReformCost.ToString();
        // The owned count of item 120606007 is wrapped in one color tag when it falls short of
        // _ReformCost and in another when it covers it.
        if (_ReformCost > Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120606007))
        {
            CurrentTotallLabel.text = "([B22222]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120606007) + "[-])";
        }
        else
        {
            CurrentTotallLabel.text = "([098C2B]" + Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120606007) + "[-])";
        }
    }

    /// <summary>
    /// Counts locked properties and unlocked ones already at their configured maximum. If together
    /// they equal the property count, nothing can be raised, so the label is cleared and the button
    /// disabled. Example: three properties, one locked and two unlocked at max, gives 1 + 2 = 3.
    /// </summary>
    void RefreshStrengthValuePriceLaber()
    {
        int quality = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId]._quality;
        ItemData ItemAttribute = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId];
        int StrengthValuePrice = 0;
        int TempLockCount = 0;
        int ProPertyValueMaxkCount = 0;
        foreach (EquipReformLockBtnLogic logic in _EquipReformLockBtnLogics)
        {
            if (logic.IsLocked)
                TempLockCount++;
        }

        for (int i = 0; i < 5; i++)
        {
            if (i < ItemAttribute._randomMagic.Count)
            {
                Vector2 PropertyRange = GetRandomPropertyValueRange(ItemAttribute._ConfigId, ItemAttribute._randomMagic[i].randomMagicType);
                if (!_EquipReformLockBtnLogics[i].IsLocked && ItemAttribute._randomMagic[i].randomMagicValue == PropertyRange.y)
                {
                    ProPertyValueMaxkCount++;
                }
            }         
        }
        if (TempLockCount + ProPertyValueMaxkCount == ItemAttribute._randomMagic.Count)
        {
            StrengthValueCostLabel.text = string.Empty;
            StrengthValueSprite.gameObject.SetActive(false);
            StrengthValueBtn.GetComponent<UIButton>().isEnabled = false;
            return;
        }
        StrengthValueSprite.gameObject.SetActive(true);
        StrengthValueBtn.GetComponent<UIButton>().isEnabled = true;
        // Same pricing shape as the reform cost, locks plus one times the price, but read from the
        // "XilianValue" keys and paid in gold.
        StrengthValuePrice = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("XilianValue" + (quality - 1).ToString()).Value;
        _StrengthValueCost = (TempLockCount + 1) * StrengthValuePrice;
        StrengthValueCostLabel.text = _StrengthValueCost.ToString();
    }

    public void ReturnEquip()
    {

    }
    /// <summary>
    /// Plays the selection sound before validation, so rejected items still make the sound; an
    /// accepted item replaces any item already in the slot.
    /// </summary>
    void OnEquipAdded(ClickableSlotLogic slot)
    {
        SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000004).SoundPath);
        if (!CanEquipReform(slot)) return;

        if (_EquipSlot.HasItem())
        {
            _EquipSlot.ResetItemData(false);
        }

        _EquipSlot.SetItemData(slot.ItemId);
        RefreshUI();
    }

    void OnEquipDropped(GameObject go, GameObject draggedObject)
    {
        ClickableSlotLogic slot = draggedObject.GetComponent<ClickableSlotLogic>();
        OnEquipAdded(slot);
    }

    /// <summary>
    /// Checks funds for the chosen action, refuses when every property is locked, then builds and
    /// sends the request.
    /// </summary>
    void OnEquipReformBtnClicked(GameObject go)
    {
        SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav");
        if (go == EquipReformBtn)
        {
            if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNot(ResourceType.CONSUME_ITEM, _ReformCost, 120606007)) //此为重铸石id
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100036));
                return;
            }
        }
        if (go == StrengthValueBtn)
        {
            //检查金币是否充足
            if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, _StrengthValueCost))
                return;
        }
        int TempLockCount = 0;
        foreach (EquipReformLockBtnLogic logic in _EquipReformLockBtnLogics)
        {
            if (logic.IsLocked)
                TempLockCount++;
        }
        // Stops a request with nothing left to reroll; the Count > 0 term lets an item without
        // random properties through.
        if (TempLockCount >= Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId]._randomMagic.Count && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId]._randomMagic.Count > 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100035));
            return;
        }

        Cmd.EquipWash_Request request = new Cmd.EquipWash_Request();
        request.itemidx = _EquipId;

        // Buttons with PropertyType 0, which are reset or hidden, are skipped, so only shown and
        // locked properties are sent.
        foreach (EquipReformLockBtnLogic logic in _EquipReformLockBtnLogics)
        {
            if ((int)logic.PropertyType == 0)
                continue;
            if (logic.IsLocked)
                request.locks.Add((int)logic.PropertyType);
        }
        // Shares the list with the request; the same types re-lock the buttons when the reply
        // arrives.
        _LockedPropertyTypes = request.locks;
        if (go == EquipReformBtn)
        {
            request.type = 1;
            
        }
        else
        {
            request.type = 2;
        }
        foreach (int lock_type in request.locks)
        {
            Debug.Log("locks type "+lock_type);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.EquipWash_Request>(NetProtocol.CP_EQUIP_WASH, request);
        // Both buttons stay disabled until OnEquipReformFinished re-enables them, which blocks a
        // second request while one is in flight.
        EquipReformBtn.GetComponent<UIButton>().isEnabled = false;
        StrengthValueBtn.GetComponent<UIButton>().isEnabled = false;
    }

    /// <summary>
    /// The event payload carries the result code, the response bytes and the original request
    /// bytes; on a nonzero code it logs and stops.
    /// </summary>
    void OnEquipReformFinishedSrvResponse(object _Obj)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Hide_Activity);
        ushort ResultCode = (ushort)EventData.First(_Obj);
        if (ResultCode != 0)
        {
            Debug.LogError("on CP_EQUIP_WASH_Handler server return error: " + ResultCode);
            return;
        }
        byte[] data = (byte[])EventData.Second(_Obj);
        byte[] requestdata = (byte[])EventData.Third(_Obj);
        // The request is decoded from the echoed bytes, so its type and locks describe the call
        // that this reply belongs to.
        Cmd.EquipWash_Request request = SerializerFunc.Deserialize<Cmd.EquipWash_Request>(requestdata);
        Cmd.ItemData_Response dataResponse = SerializerFunc.Deserialize<Cmd.ItemData_Response>(data);
        OnEquipReformFinished(request,dataResponse);
    }

    /// <summary>
    /// Applies the result locally. The cost recorded when the request was built is deducted, the
    /// old item data is kept in lastAttributeItem and replaced by the response, and then the panel
    /// is redrawn.
    /// </summary>
    void OnEquipReformFinished(Cmd.EquipWash_Request request, Cmd.ItemData_Response data)
    {
        if (request.type == 1)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(120606007, _ReformCost);
        }
        else if (request.type == 2)
        {
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -_StrengthValueCost);
        }
        ItemData EquipData = new ItemData(data);
        lastAttributeItem = new ItemData();
        // This must happen before RefreshUI(request.type), which compares the new values against
        // lastAttributeItem.
        lastAttributeItem = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId];
        Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId] = EquipData;
        EquipReformBtn.GetComponent<UIButton>().isEnabled = true;
        StrengthValueBtn.GetComponent<UIButton>().isEnabled = true;
        
        RefreshUI(request.type);
        // RefreshUI reset every lock, so the types sent in the request are locked again, keeping
        // the player's choice across repeated reforms.
        foreach (EquipReformLockBtnLogic logic in _EquipReformLockBtnLogics)
        {
            if (_LockedPropertyTypes.Contains((int)logic.PropertyType))
            {
                logic.SetLock(true);
            }         
        }
        // Recomputes prices now that the locks are back, because the call inside RefreshUI saw
        // zero locks.
        RefreshPriceLabel();
        if (request.type == 1)
        {
            EventMG.GameEvent.PostEvent(GameEventType.ReformEquipTimes, null);
        }
        else if (request.type == 2)
        {
            EventMG.GameEvent.PostEvent(GameEventType.ReformStrengthEquipTimes, null);
        }
        // Tells listeners which hero's equipment changed, using the new item data's heroID.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Role_Equip_Change, Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[_EquipId].heroID);
    }

    /// <summary>
    /// Accepts only items whose _type is 1 to 5 and whose quality is at least 2; low quality shows
    /// an alert, while a wrong type is refused without one.
    /// </summary>
    bool CanEquipReform(ClickableSlotLogic slot)
    {
        if (slot == null) return false;
        int type = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._type;
        if (type < 1 || type > 5)
            return false;
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[slot.ItemId]._quality < 2)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100034));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes the raw _name to EquipNameLabel, then the localized name into Name, wrapped in a
    /// quality color tag for blue, purple and orange; qualities outside the listed cases leave Name
    /// unchanged.
    /// </summary>
    void SetEquipNameAndColor(ItemData data, UILabel Name)
    {
        EquipNameLabel.text = data._name;
        switch (data._quality)
        {
            case (int)ColorType.STATUS_BLACK:
                Name.text = Localization.instance.Get(data._name);
                break;
            case (int)ColorType.STATUS_GREEN:
                Name.text = Localization.instance.Get(data._name);
                break;
            case (int)ColorType.STATUS_BLUE:
                Name.text = "[4051A9]" + Localization.instance.Get(data._name) + "[-]";
                break;
            case (int)ColorType.STATUS_PURPLE:
                Name.text = "[9A14BD]" + Localization.instance.Get(data._name) + "[-]";
                break;
            case (int)ColorType.STATUS_ORANGE:
                Name.text = "[C05D13]" + Localization.instance.Get(data._name) + "[-]";
                break;
            default:
                break;
        }   
    }
    /// <summary>
    /// Looks up the item's RandomMagicValue id in the equip value table and returns that
    /// attribute's minimum as x and maximum as y. Callers pass the property type, and types not
    /// listed return (0, 0).
    /// </summary>
    Vector2 GetRandomPropertyValueRange(int configId, int randMagicIndex)
    {
        int RandomMagicValueId = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(configId).RandomMagicValue;
        EquipValueConfig config = Singleton<ConfigMG>.Ins.m_EquipValueTable.GetConfigByKey(RandomMagicValueId);
        Vector2 value = new Vector2();
        switch ((AllAttributeType)randMagicIndex)
        {
            case AllAttributeType.ATK:
                value.x = config.AttackMin;
                value.y = config.AttackMax;
                break;
            case AllAttributeType.DEF:
                value.x = config.DefenseMin;
                value.y = config.DefenseMax;
                break;
            case AllAttributeType.MaxHP:
                value.x = config.HPMin;
                value.y = config.HPMax;
                break;
            case AllAttributeType.RegenHPSpeedPercent:
                value.x = config.RecoverMin;
                value.y = config.RecoverMax;
                break;
            case AllAttributeType.ATKSpeedPercent:
                value.x = config.AttackSpeedMin;
                value.y = config.AttackSpeedMax;
                break;
            case AllAttributeType.DodgeRating:
                value.x = config.DodgeMin;
                value.y = config.DodgeMax;
                break;
            case AllAttributeType.HitRating:
                value.x = config.HitMin;
                value.y = config.HitMax;
                break;
            case AllAttributeType.CritRating:
                value.x = config.CriticalMin;
                value.y = config.CriticalMax;
                break;
            case AllAttributeType.MOVSpeedPercent:
                value.x = config.MoveSpeedMin;
                value.y = config.MoveSpeedMax;
                break;
            case AllAttributeType.POWER:
                value.x = config.PowerMin;
                value.y = config.PowerMax;
                break;
            case AllAttributeType.CONTITUTION:
                value.x = config.ConstitutionMin;
                value.y = config.ConstitutionMax;
                break;
            case AllAttributeType.DEXTERITY:
                value.x = config.DexterityMin;
                value.y = config.DexterityMax;
                break;
            case AllAttributeType.STAMINA:
                value.x = config.StaminaMin;
                value.y = config.StaminaMax;
                break;
            default:
                break;
        }      
        return value;
    }
}
