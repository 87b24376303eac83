/*
 * Keeps the player's inventory, currencies and hero equipment in step with server messages, and
 * answers resource queries for the rest of the game. Once Initialize has run InitData, the
 * instance listens on NotificationMG for item lists, currency deltas, level-ups and purchases, and
 * writes the results into the PlayerData taken from DataCenter. Items live in a dictionary keyed
 * by item instance id. Gold, token and energy are not separate fields: each is the itemnum of a
 * type-10 item whose subtype equals the ResourceType value, so reading, setting and changing a
 * currency all search that dictionary. Loading or adding items also fills hero equipment slots and
 * may send a hire request for hero items, while the resource checks count the same dictionary and
 * can open shop or recharge panels when something is short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PlayDataControllerMG : IPlayDataController
{
    /// <summary>
    /// Taken from DataCenter.Ins.m_PlayerData in InitData and null until then; most methods here
    /// reach items and roles through it, though a few go to DataCenter directly.
    /// </summary>
    private PlayerData m_playData;
    /// <summary>
    /// Capacity used by every bag check: unequipped items of types below 6 count together against
    /// it, while types 6, 7 and 8 are each counted on their own.
    /// </summary>
    private int MaxGridNum = 80;
    /// <summary>
    /// Last item id and amount passed to SetCurrentUseItem; this class only stores and returns
    /// them.
    /// </summary>
    private int CurrentUseItemNum;
    private int CurrentUseItemId;
    /// <summary>
    /// Actor hero ids for which a hire request has been sent. IsExistHero checks this list
    /// alongside the server hero list, so a second item for the same hero that arrives before the
    /// server answers sends no further request. Nothing in this class removes entries.
    /// </summary>
    private List<int> m_CreateHeroList;
    public PlayDataControllerMG()
    {
    }
    /// <summary>
    /// The constructor sets nothing, so an instance must go through InitData, as this factory does,
    /// before any other call; otherwise m_playData and m_CreateHeroList are null.
    /// </summary>
    public static PlayDataControllerMG Initialize()
    {
        PlayDataControllerMG instance = new PlayDataControllerMG();
        instance.InitData();
        return instance;
    }

    public void InitData()
    {
        this.m_playData = DataCenter.Ins.m_PlayerData;
        this.m_CreateHeroList = new List<int>();
        // Listeners are added last, after the data reference and the hero list exist, because
        // every handler below uses one or both of them.
        this.registerAllNotification();
    }
    private void registerAllNotification()
    {
        // Each listener's generic arguments must match those of the matching broadcast. The corps
        // event carries level, exp and energy, and the role events carry a role id followed by two
        // ints.
        NotificationMG.Ins.AddListener<int, int, int>(AllEvent.Mercenary_Group_Lv_Up, OnMercenaryGroupLvUp);
        NotificationMG.Ins.AddListener<int, int, int>(AllEvent.Role_LevelUp, OnRoleLevelUp);
        NotificationMG.Ins.AddListener<int, int, int>(AllEvent.Role_ModifGear, OnRoleChangeGear);

        // Currency deltas arrive as signed ints. UseItem broadcasts these same events, so using an
        // item flows back into the handlers in this class.
        NotificationMG.Ins.AddListener<int>(AllEvent.Player_Gold_Change, OnPlayerGoldChange);
        NotificationMG.Ins.AddListener<int>(AllEvent.Player_Token_Change, OnPlayerGemChange);
        NotificationMG.Ins.AddListener<int>(AllEvent.Player_Energy_Change, OnPlayerEnergyChange);

        // Bulk loads and bulk additions arrive as an ItemList_Response, while a single added item
        // arrives as an ItemData_Response and goes straight to AddItemWithSrv.
        NotificationMG.Ins.AddListener<Cmd.ItemList_Response>(AllEvent.Items_Load_With_Srv, OnItemsLoadWithSrv);
        NotificationMG.Ins.AddListener<Cmd.ItemList_Response>(AllEvent.Items_Add_With_Srv, OnItemsAddWithSrv);
        NotificationMG.Ins.AddListener<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, AddItemWithSrv);
        NotificationMG.Ins.AddListener<int>(AllEvent.Role_Equip_Change, CalculateRoleEquipedAttribute);
        // OnRoleLevelUp broadcasts Role_Out_Fight_Refresh itself, so a role level-up also ends in
        // UpdateHeroAttribute.
        NotificationMG.Ins.AddListener(AllEvent.Role_Out_Fight_Refresh, UpdateHeroAttribute);
        
        NotificationMG.Ins.AddListener<List<int>>(AllEvent.Player_Buy_Product_Success, OnPlayerBuyProductSuccess);
    }
    
    
    /// <summary>
    /// Processes each purchased product id. Only products for which GetMonthCardDayNum returns a
    /// positive day count change anything, and each such product broadcasts
    /// Player_Buy_MonthCard_Success once. A null list does nothing.
    /// </summary>
    public void OnPlayerBuyProductSuccess(List<int> kProductList)
    {
        if (null != kProductList)
        {
            ChargeController kChargeController = (ChargeController)GlobalMG.Ins.m_ChargeController;
            foreach(int productId in kProductList)
            {
                // 购买月卡
                int monthCardDayNum = kChargeController.GetMonthCardDayNum(productId);
                if (monthCardDayNum > 0)
                {
                    // When m_authtime is zero or negative, it is replaced by the Unix timestamp of
                    // a date computed from today and the stored value. Otherwise the card's days
                    // are added as seconds, so a 30-day card adds 30 × 86400 = 2,592,000.
                    if (DataCenter.Ins.m_PlayerData.m_authtime <= 0)
                    {
                        DateTime time = DateTime.Today.AddDays(DataCenter.Ins.m_PlayerData.m_authtime);
                	    DataCenter.Ins.m_PlayerData.m_authtime = (int)UnityUtility.ConvertToUnixTimestamp(time);
                    }
                    else
                    {
                        DataCenter.Ins.m_PlayerData.m_authtime += monthCardDayNum * 86400;
                    }
                    NotificationMG.Ins.Broadcast(AllEvent.Player_Buy_MonthCard_Success);
                }
            }
        }
    }
    
    /// <summary>
    /// Empties the item dictionary only; roles keep whatever equipment ids their slots already
    /// hold.
    /// </summary>
    public void ClearAllItems()
    {
        this.m_playData.m_ItemDatas.Clear();
    }
    /// <summary>
    /// Returns -1 when the item is not a hero item (type 7, subtype 15), 1 when the hero it grants
    /// is already owned or already requested, and 0 when it can still be hired. The hero config is
    /// looked up under the item id plus a fixed offset, and its ActorHeroID is the value compared.
    /// </summary>
    public int IsExistHero(int itemId)
    {
        ItemConfig itemConfig = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId);
        if (itemConfig.Type != 7 || itemConfig.SubType != 15)
        {
            return -1;
        }
        HeroRewordConfig heroConfig = ConfigMG.Ins.m_HeroRewordTable.GetConfigByKey(itemId + 319493000);
        // The server's hero list is checked first, then the ids of hire requests sent in this
        // session.
        foreach (Cmd.Hero_Response it in DataCenter.Ins.mGameRoleSystemUiData.mAllheroList.list)
        {
            if (it.herotid == heroConfig.ActorHeroID)
            {
                return 1;
            }
        }
        foreach (int it in m_CreateHeroList)
        {
            if (it == heroConfig.ActorHeroID)
            {
                return 1;
            }
        }
        return 0;
    }
    /// <summary>
    /// Sends a hire request only when IsExistHero returns 0, so non-hero items (-1) and owned
    /// heroes (1) both return -1 without any network call. After sending, the actor id is recorded
    /// at once, so repeated calls before the server replies return -1.
    /// </summary>
    public int IsCreateHero(int itemId)
    {
        if (this.IsExistHero(itemId) != 0)
        {
            return -1;
        }
        Cmd.CreateHero_Request data = new Cmd.CreateHero_Request();
        data.templateidx = itemId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_HIRE_HERO, data);
        HeroRewordConfig heroConfig = ConfigMG.Ins.m_HeroRewordTable.GetConfigByKey(itemId + 319493000);
        m_CreateHeroList.Add(heroConfig.ActorHeroID);
        return 0;
    }
    /// <summary>
    /// Rebuilds items from a full server list. Entries with template 0 are skipped; each remaining
    /// entry becomes an ItemData with its random magic, three holes and strengthen level, and only
    /// the first entry for a given item id is stored.
    /// </summary>
    private void OnItemsLoadWithSrv(Cmd.ItemList_Response data)
    {
        foreach (Cmd.ItemData_Response it in data.list)
        {
            if (it.templateidx == 0)
            {
                continue;
            }
            // This count is raised before the duplicate check, so a repeated item id still
            // increases hasLoadItemNum even though that entry is not stored.
            this.m_playData.hasLoadItemNum++;
            ItemData _ItemData = new ItemData(it.templateidx);
            _ItemData._itemId = it.itemidx;
            _ItemData.heroID = it.herotid;
            _ItemData.itemnum = it.itemnum;
            foreach (Cmd.Eqiup_MagicValue hasmagic in it.list)
            {
                // Magic entries with type 0 are treated as empty and dropped.
                if (hasmagic.type != 0)
                {
                    RandomMagicInfo randomMagicinfo = new RandomMagicInfo();
                    randomMagicinfo.randomMagicType = hasmagic.type;
                    randomMagicinfo.randomMagicValue = hasmagic.value;
                    _ItemData._randomMagic.Add(randomMagicinfo);
                }
            }
            _ItemData._hole[0] = it.hole_1;
            _ItemData._hole[1] = it.hole_2;
            _ItemData._hole[2] = it.hole_3;
            _ItemData.SetStrengthenLv(it.level);
            if (this.m_playData.m_ItemDatas.ContainsKey(_ItemData._itemId))
            {
                continue;
            }
            this.m_playData.m_ItemDatas.Add(_ItemData._itemId, _ItemData);
            // Each newly stored item is offered to IsCreateHero, which ignores anything that is
            // not an unowned hero item.
            this.IsCreateHero(_ItemData._ConfigId);
        }
        // Slots are filled only after the whole list is stored, and the out-of-fight hero display
        // is then refreshed once for the batch.
        this.InitHeroEquipment();
        GlobalMG.Ins.m_MainScene.UpdateOutFightHeroData();
    }
    /// <summary>
    /// Forwards each non-empty entry to AddItemWithSrv, so every item fires its own events and its
    /// own equipment pass.
    /// </summary>
    private void OnItemsAddWithSrv(Cmd.ItemList_Response data)
    {
        foreach (Cmd.ItemData_Response it in data.list)
        {
            if (it.templateidx == 0)
            {
                continue;
            }
            this.AddItemWithSrv(it);
        }
    }
    /// <summary>
    /// Adds one item from the server. For an id already held, a stackable item (_overlay 1) gains
    /// the new count and an unstackable one is left unchanged; a new id is built as in
    /// OnItemsLoadWithSrv and stored. E.g. holding 5 of a stackable id and receiving 3 more of it
    /// leaves 8.
    /// </summary>
    private void AddItemWithSrv(Cmd.ItemData_Response item)
    {
        if (this.m_playData.m_ItemDatas.ContainsKey(item.itemidx))
        {
            if (this.m_playData.m_ItemDatas[item.itemidx]._overlay == 1)
            {
                this.m_playData.m_ItemDatas[item.itemidx].itemnum += item.itemnum;
            }
        }
        else
        {
            // These early returns skip every event below, so an entry with template 0 produces no
            // notifications.
            if (null == item || item.templateidx == 0)
            {
                return;
            }
            ItemData _ItemData = new ItemData(item.templateidx);
            if (null == _ItemData)
            {
                return;
            }
            _ItemData._itemId = item.itemidx;
            _ItemData.heroID = item.herotid;
            _ItemData.itemnum = item.itemnum;
            foreach (Cmd.Eqiup_MagicValue hasmagic in item.list)
            {
                if (hasmagic.type != 0)
                {
                    RandomMagicInfo randomMagicinfo = new RandomMagicInfo();
                    randomMagicinfo.randomMagicType = hasmagic.type;
                    randomMagicinfo.randomMagicValue = hasmagic.value;
                    _ItemData._randomMagic.Add(randomMagicinfo);
                }
            }
            _ItemData._hole[0] = item.hole_1;
            _ItemData._hole[1] = item.hole_2;
            _ItemData._hole[2] = item.hole_3;
            _ItemData.SetStrengthenLv(item.level);
            this.m_playData.m_ItemDatas.Add(_ItemData._itemId, _ItemData);
            this.IsCreateHero(_ItemData._ConfigId);
        }
        // Adding to a currency item (type 10, subtype 1 to 3) also broadcasts the matching gold,
        // token or energy update.
        if (this.m_playData.m_ItemDatas[item.itemidx]._type == 10)
        {
            if (this.m_playData.m_ItemDatas[item.itemidx]._Subtype == 1)
            {
                NotificationMG.Ins.Broadcast(AllEvent.Gold_Update);
            }
            if (this.m_playData.m_ItemDatas[item.itemidx]._Subtype == 2)
            {
                NotificationMG.Ins.Broadcast(AllEvent.Token_Update);
            }
            if (this.m_playData.m_ItemDatas[item.itemidx]._Subtype == 3)
            {
                NotificationMG.Ins.Broadcast(AllEvent.Energy_Update);
            }
        }
        // The equipment pass, the gain event, the data refresh and the achievement broadcast run
        // both for new ids and for ids already held.
        this.InitHeroEquipment();
        // The gain event carries the item instance id and the count received, not the new total.
        EventMG.GameEvent.PostEvent(GameEventType.GainAppointedItem, new EventData(item.itemidx, item.itemnum));
        EventMG.DataUpdateEvent.PostEvent(DataUpdateEventType.All_UpdateData, this);

        NotificationMG.Ins.Broadcast<int>(AllEvent.Achievement_Data_Get_Item, item.templateidx);
    }
    /// <summary>
    /// Recalculates attributes for a hero whose equipment changed; hero ids not in m_RoleDatas are
    /// ignored.
    /// </summary>
    private void CalculateRoleEquipedAttribute(int HeroId)
    {
        if (this.m_playData.m_RoleDatas.ContainsKey(HeroId))
        {
            this.m_playData.m_RoleDatas[HeroId].CalculateHeroAttribute();
        }
    }
    /// <summary>
    /// Also reached through the Role_Out_Fight_Refresh broadcast at the end of OnRoleLevelUp.
    /// </summary>
    private void UpdateHeroAttribute()
    {
        GlobalMG.Ins.m_MainScene.UpdateOutFightHeroData();
    }
    /// <summary>
    /// Rebuilds a role's slots from an item list rather than from the stored dictionary, placing
    /// every entry whatever its heroID. Every slot and the weapon gear are cleared first. Types 2,
    /// 3 and 4 go to slots 0, 1 and 2; type 1 goes to slot 3 and sets the weapon gear; type 5
    /// subtype 1 or 2 goes to slot 4 or 5; type 9 goes to slot 6 and sets the avatar gear. A later
    /// entry for the same slot overwrites an earlier one, and the role passed in is returned.
    /// </summary>
    public RoleData InitHeroEquipment(RoleData role, Cmd.ItemList_Response data)
    {
        for (int i = 0; i < role._equipments.Length; i++)
        {
            role._equipments[i] = 0;
        }
        role._Gears[GearType.Weapon] = 0;
        foreach (Cmd.ItemData_Response it in data.list)
        {
            if (it.templateidx == 0)
            {
                continue;
            }
            ItemData _ItemData = new ItemData(it.templateidx);
            _ItemData._itemId = it.itemidx;
            // Only the item id is copied from the entry; the type and subtype used to choose a
            // slot come from the template. Types 1 to 5 also add their related skill when the
            // config names one, and type 9 adds none.
            switch (_ItemData._type)
            {
                case 1:
                    role._equipments[3] = _ItemData._itemId;
                    role._Gears[GearType.Weapon] = _ItemData.AvatarID;
                    int itemId31 = _ItemData._ConfigId;
                    ItemConfig itemConfig31 = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId31);
                    int skill3 = itemConfig31.RelateSkillID;
                    if (skill3 != 0)
                    {
                        RoleSkillData Player_Weopon_Skill = new RoleSkillData(skill3);
                        role._skillDatas.AddEquipSkill(Player_Weopon_Skill);
                    }
                    break;
                case 2:
                    role._equipments[0] = _ItemData._itemId;
                    int itemId32 = _ItemData._ConfigId;
                    ItemConfig itemConfig32 = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId32);
                    int skill32 = itemConfig32.RelateSkillID;
                    if (skill32 != 0)
                    {
                        RoleSkillData Player_Weopon_Skill = new RoleSkillData(skill32);
                        role._skillDatas.AddEquipSkill(Player_Weopon_Skill);
                    }
                    break;
                case 3:
                    role._equipments[1] = _ItemData._itemId;
                    int itemId33 = _ItemData._ConfigId;
                    ItemConfig itemConfig33 = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId33);
                    int skill33 = itemConfig33.RelateSkillID;
                    if (skill33 != 0)
                    {
                        RoleSkillData Player_Weopon_Skill = new RoleSkillData(skill33);
                        role._skillDatas.AddEquipSkill(Player_Weopon_Skill);
                    }
                    break;
                case 4:
                    role._equipments[2] = _ItemData._itemId;
                    int itemId34 = _ItemData._ConfigId;
                    ItemConfig itemConfig34 = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId34);
                    int skill34 = itemConfig34.RelateSkillID;
                    if (skill34 != 0)
                    {
                        RoleSkillData Player_Weopon_Skill = new RoleSkillData(skill34);
                        role._skillDatas.AddEquipSkill(Player_Weopon_Skill);
                    }
                    break;
                case 5:
                    if (_ItemData._Subtype == 1)
                    {
                        role._equipments[4] = _ItemData._itemId;
                        int itemId35 = _ItemData._ConfigId;
                        ItemConfig itemConfig35 = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId35);
                        int skill35 = itemConfig35.RelateSkillID;
                        if (skill35 != 0)
                        {
                            RoleSkillData Player_Weopon_Skill = new RoleSkillData(skill35);
                            role._skillDatas.AddEquipSkill(Player_Weopon_Skill);
                        }
                    }
                    else if (_ItemData._Subtype == 2)
                    {
                        role._equipments[5] = _ItemData._itemId;
                        int itemId36 = _ItemData._ConfigId;
                        ItemConfig itemConfig36 = ConfigMG.Ins.m_ItemTable.GetConfigByKey(itemId36);
                        int skill36 = itemConfig36.RelateSkillID;
                        if (skill36 != 0)
                        {
                            RoleSkillData Player_Weopon_Skill = new RoleSkillData(skill36);
                            role._skillDatas.AddEquipSkill(Player_Weopon_Skill);
                        }
                    }
                    break;
                case 9:
                    role._equipments[6] = _ItemData._itemId;
                    role._Gears[GearType.Avatar] = _ItemData.AvatarID;
                    break;
                default:
                    break;
            }
        }

        return role;
    }

    /// <summary>
    /// Writes every equipped item in the dictionary into the slots of the hero named by its heroID,
    /// using the same type-to-slot mapping as the public overload. Items with heroID 0, or whose
    /// hero is not in m_RoleDatas, are skipped. Unlike the overload, it neither clears slots first
    /// nor adds equip skills, so it only overwrites slots that some equipped item maps to.
    /// </summary>
    private void InitHeroEquipment()
    {
        foreach (ItemData value in this.m_playData.m_ItemDatas.Values)
        {
            if (value.heroID != 0)
            {
                int heroID = value.heroID;
                if (!this.m_playData.m_RoleDatas.ContainsKey(heroID))
                {
                    continue;
                }
                switch (value._type)
                {
                    case 1:
                        this.m_playData.m_RoleDatas[heroID]._equipments[3] = value._itemId;
                        this.m_playData.m_RoleDatas[heroID]._Gears[GearType.Weapon] = value.AvatarID;
                        break;
                    case 2:
                        this.m_playData.m_RoleDatas[heroID]._equipments[0] = value._itemId;
                        break;
                    case 3:
                        this.m_playData.m_RoleDatas[heroID]._equipments[1] = value._itemId;
                        break;
                    case 4:
                        this.m_playData.m_RoleDatas[heroID]._equipments[2] = value._itemId;
                        break;
                    case 5:
                        if (value._Subtype == 1)
                        {
                            this.m_playData.m_RoleDatas[heroID]._equipments[4] = value._itemId;
                        }
                        else if (value._Subtype == 2)
                        {
                            this.m_playData.m_RoleDatas[heroID]._equipments[5] = value._itemId;
                        }
                        break;
                    case 9:
                        this.m_playData.m_RoleDatas[heroID]._equipments[6] = value._itemId;
                        this.m_playData.m_RoleDatas[heroID]._Gears[GearType.Avatar] = value.AvatarID;
                        break;
                    default:
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Returns copies of items from the player's dictionary, filtered by category and location.
    /// Equipment keeps types up to 5, Jewel keeps type 6, and other main types apply no type
    /// filter. iSavePos 1 keeps only unequipped items, 2 keeps only equipped ones, and any other
    /// value keeps both. The result is sorted with Compare.
    /// </summary>
    public List<ItemData> GetItemListByLv(ItemDataMemberType type, ItenMainType _ItemType, int value, int iSavePos = 0)
    {
        List<ItemData> Items = new List<ItemData>();
        Items.Clear();
        foreach (KeyValuePair<int, ItemData> current in DataCenter.Ins.m_PlayerData.m_ItemDatas)
        {
            if (_ItemType == ItenMainType.Equipment && current.Value._type > 5)
            {
                continue;
            }
            if (_ItemType == ItenMainType.Jewel && current.Value._type != 6)
            {
                continue;
            }
            if (iSavePos == 1 && current.Value.heroID != 0)
            {
                continue;
            }
            if (iSavePos == 2 && current.Value.heroID == 0)
            {
                continue;
            }
            // With Quality, every item whose quality equals value is copied. With Strengthen,
            // value is not used and the list holds at most one item: the one with the highest
            // strengthen level above 0.
            if (type == ItemDataMemberType.Quality && current.Value._quality == value)
            {
                ItemData item = new ItemData(current.Value);
                Items.Add(item);
            }
            else if (type == ItemDataMemberType.Strengthen && current.Value.GetStrengthenLv() > 0)
            {
                // Items[0] holds the running best. With levels 2, 5, 5, 3 in enumeration order the
                // first 5 is kept, because a later item must be strictly higher to replace it.
                if (Items.Count == 0)
                {
                    Items.Add(new ItemData(current.Value));
                }
                else
                {
                    if (current.Value.GetStrengthenLv() > Items[0].GetStrengthenLv())
                    {
                        Items[0] = new ItemData(current.Value);
                    }
                }
            }
        }
        Items.Sort(new Comparison<ItemData>(PlayDataControllerMG.Compare));
        return Items;
    }
    /// <summary>
    /// Orders by quality, then type, then subtype, all ascending. Equal items compare as 0, and
    /// List.Sort is unstable, so their relative order is not fixed.
    /// </summary>
    private static int Compare(ItemData a, ItemData b)
    {
        if (a._quality < b._quality)
        {
            return -1;
        }
        if (a._quality > b._quality)
        {
            return 1;
        }
        if (a._type < b._type)
        {
            return -1;
        }
        if (a._type > b._type)
        {
            return 1;
        }
        if (a._Subtype < b._Subtype)
        {
            return -1;
        }
        if (a._Subtype > b._Subtype)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Removes num from one item instance. A stackable entry holding more than one unit loses num
    /// units, or is removed when num equals its count. Any other entry, including a stackable one
    /// holding a single unit, is removed whole whatever num is. E.g. a stack of 10 with num 4
    /// leaves 6, and with num 10 the entry is removed. An unknown id does nothing.
    /// </summary>
    public void DeleteItemFromItemID(int itemID, int num = 1)
    {
        if (this.m_playData.m_ItemDatas.ContainsKey(itemID))
        {
            if (this.m_playData.m_ItemDatas[itemID]._overlay == 1 && this.m_playData.m_ItemDatas[itemID].itemnum > 1)
            {
                if (this.m_playData.m_ItemDatas[itemID].itemnum == num)
                {
                    this.m_playData.m_ItemDatas.Remove(itemID);
                    EventMG.DataUpdateEvent.PostEvent(DataUpdateEventType.All_UpdateData, this);
                }
                else
                {
                    this.m_playData.m_ItemDatas[itemID].itemnum -= num;
                    EventMG.DataUpdateEvent.PostEvent(DataUpdateEventType.All_UpdateData, this);
                }
            }
            else
            {
                this.m_playData.m_ItemDatas.Remove(itemID);
                EventMG.DataUpdateEvent.PostEvent(DataUpdateEventType.All_UpdateData, this);
            }
        }
    }
    /// <summary>
    /// Consumes num from the first unequipped stackable item with this config id: its count drops
    /// when it exceeds num, otherwise the entry is removed. Only that one entry is touched, so with
    /// stacks of 3 and 3 and num 5, the first stack met is removed and the other keeps its 3.
    /// UseAppointItem is posted whether or not a match was found.
    /// </summary>
    public void DeleteItemFromConfigID(int configId, int num)
    {
        List<int> NeedRemoveKey = new List<int>();
        NeedRemoveKey.Clear();
        foreach (KeyValuePair<int, ItemData> current in m_playData.m_ItemDatas)
        {
            if (current.Value._ConfigId == configId && current.Value.heroID == 0 && current.Value._overlay == 1)
            {
                if (current.Value.itemnum > num)
                {
                    current.Value.itemnum -= num;
                }
                else
                {
                    m_playData.m_ItemDatas.Remove(current.Value._itemId);
                }

                // current still refers to the item after its removal, so its type can still decide
                // the currency broadcast.
                if (current.Value._type == 10)
                {
                    if (current.Value._Subtype == 1)
                    {
                        NotificationMG.Ins.Broadcast(AllEvent.Gold_Update);
                    }
                    if (current.Value._Subtype == 2)
                    {
                        NotificationMG.Ins.Broadcast(AllEvent.Token_Update);
                    }
                    if (current.Value._Subtype == 3)
                    {
                        NotificationMG.Ins.Broadcast(AllEvent.Energy_Update);
                    }
                }
                EventMG.DataUpdateEvent.PostEvent(DataUpdateEventType.All_UpdateData, this);
                EventMG.GameEvent.PostEvent(GameEventType.UseAppointItem, new EventData(configId, num));
                // Returning straight away matters: continuing a foreach over a Dictionary after it
                // has been modified throws InvalidOperationException.
                return;
            }
        }
        EventMG.GameEvent.PostEvent(GameEventType.UseAppointItem, new EventData(configId, num));
    }

    /// <summary>
    /// Only type 10 with subtypes 1, 2 and 3 map to gold, token and energy; everything else, other
    /// type 10 subtypes included, is treated as an ordinary consumable.
    /// </summary>
    public ResourceType GetResourceType(int ConsumeConfigID)
    {
        ItemConfig itemConfig = ConfigMG.Ins.m_ItemTable.GetConfigByKey(ConsumeConfigID);

        if (itemConfig.Type == 10 && itemConfig.SubType == 1)
        {
            return ResourceType.GOLD;
        }
        else if(itemConfig.Type == 10 && itemConfig.SubType == 2)
        {
            return ResourceType.TOKEN;
        }
        else if(itemConfig.Type == 10 && itemConfig.SubType == 3)
        {
            return ResourceType.ENERGY;
        }
        else
        {
            return ResourceType.CONSUME_ITEM;
        }
    }

    /// <summary>
    /// A plain yes-or-no check with no UI. Currency types compare cost with GetCurrencyNum. BAG
    /// ignores cost and fails when the equipment bag, or the type 6, 7 or 8 bag, is at capacity.
    /// CONSUME_ITEM counts the config id across equipped and unequipped items. Any other type
    /// counts as enough.
    /// </summary>
    public bool GetResourceIsEnoughOrNot(ResourceType type, int cost, int ConsumeConfigID = 0)
    {

        switch (type)
        {
            case ResourceType.GOLD:
                if (cost > GetCurrencyNum(ResourceType.GOLD))
                {
                    return false;
                }
                break;
            case ResourceType.TOKEN:
                if (cost > GetCurrencyNum(ResourceType.TOKEN))
                {
                    return false;
                }
                break;
            case ResourceType.ENERGY:
                if (cost > GetCurrencyNum(ResourceType.ENERGY))
                {
                    return false;
                }
                break;
            case ResourceType.BAG:
                if (GetBagEquipItemIsFull() || GetBagItemIsFullByType(6) ||
                    GetBagItemIsFullByType(7) || GetBagItemIsFullByType(8))
                {
                    return false;
                }
                break;
            case ResourceType.CONSUME_ITEM:
                if (cost > GetItemNumByConfigId(ConsumeConfigID))
                {
                    return false;
                }
                break;
            default:
                break;
        }
        return true;
    }
    
    // 设定资源是否足够，若不够会弹出相应提示界面，默认为不弹出(掌握好弹出时机，不头大。)
    public bool GetResourceIsEnoughOrNotAndPopBox(ResourceType type, int num, bool isPop = false, 
                                                    int ConsumeConfigID = 0, MsgPanelBoxDelegate dele = null)
    {
        // CONSUME_ITEM is first resolved through GetResourceType, so a currency item passed by
        // config id is checked, and alerted, as gold, token or energy.
        if (type == ResourceType.CONSUME_ITEM)
        {
            type = GetResourceType(ConsumeConfigID);
        }
        switch (type)
        {
            case ResourceType.GOLD:
                // A currency shortfall pops a second-confirm alert whose confirm callback opens
                // the panel for getting more of that currency; when isPop is false the method only
                // returns false.
                if (num > GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD))
                {
                    if (isPop)
                    {
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal,
                        MsgAlertType.kMsgSecondAlert, new CombatEventData(210000019),
                        GoldIsNotEnoughSecondConfirm);
                    }

                    return false;
                }
                break;
            case ResourceType.TOKEN:
                if (num > GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN))
                {
                    if (isPop)
                    {

                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal,
                        MsgAlertType.kMsgSecondAlert, new CombatEventData(210000020),
                        TokenIsNotEnoughSecondConfirm);
                    }

                    return false;
                }
                break;
            case ResourceType.ENERGY:
                if (num > GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY))
                {
                    if (isPop)
                    {
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal,
                        MsgAlertType.kMsgSecondAlert, new CombatEventData(210000021),
                        EnergyIsNotEnoughSecondConfirm);
                    }

                    return false;
                }
                break;
            case ResourceType.BAG:
                // BAG uses the counting overload, so num is the number of items about to enter the
                // bag, and the caller's dele becomes the alert's confirm callback.
                if (GetBagEquipItemIsFull(num))
                {
                    if (isPop)
                    {
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal,
                       MsgAlertType.kMsgSecondAlert, new CombatEventData(210000025),
                       dele);
                    }

                    return false;
                }
                break;
            case ResourceType.CONSUME_ITEM:
                if (num > GetItemNumByConfigId(ConsumeConfigID))
                {
                    if (isPop)
                    {
                        string itemName = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(ConsumeConfigID).NameKey);
                        // Items with ShopId 0 get only a not-enough notice with no callback. Items
                        // sold in a shop get an alert whose confirm opens the buy box, which
                        // SetBuyItem preloads with this item and amount. When the buy box is
                        // already showing, nothing pops, but false is still returned.
                        if(ConfigMG.Ins.m_ItemTable.GetConfigByKey(ConsumeConfigID).ShopId == 0)
                        {
                            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
                                                                        MsgAlertType.kMsgSecondAlert, new CombatEventData(210000081, itemName, false, false),
                                                                        null);
                        }
                        else
                        {
                            if(!StoreBuyAndSellBox.Ins.IsPopBuyAndSellBox())
                            {
                                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
                                                                        MsgAlertType.kMsgSecondAlert, new CombatEventData(210000114, itemName, false, false),
                                                                        ItemIsNotEnoughSecondConfirm);
                                StoreBuyAndSellBox.Ins.SetBuyItem(ConsumeConfigID, num);
                            }
                        }
                    }

                    return false;
                }
                break;
            case ResourceType.YUANZHENG_ITEM:
                // YUANZHENG_ITEM and COLISEUM_ITEM are checked through GetCurrencyNum with their
                // own enum value, so they are found as type-10 items with that subtype;
                // ConsumeConfigID is read only to name the item in the alert.
                if (num > GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.YUANZHENG_ITEM))
                {
                    if (isPop)
                    {
                        string itemName = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(ConsumeConfigID).NameKey);
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
                                                                    MsgAlertType.kMsgSecondAlert, new CombatEventData(210000081, itemName, false, false),
                                                                    null);
                    }

                    return false;
                }
                break;
            case ResourceType.COLISEUM_ITEM:
                if (num > GlobalMG.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.COLISEUM_ITEM))
                {
                    if (isPop)
                    {
                        string itemName = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(ConsumeConfigID).NameKey);
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData,
                                                                    MsgAlertType.kMsgSecondAlert, new CombatEventData(210000081, itemName, false, false),
                                                                    null);
                    }

                    return false;
                }
                break;
            default:
                break;
        }
        return true;
    }

    /// <summary>
    /// Confirm callbacks for the shortfall alerts; each opens one panel and returns.
    /// </summary>
    private void GoldIsNotEnoughSecondConfirm()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.DigGoldPanel, true, true, UIEffectType.PopOut, true);
    }
    private void TokenIsNotEnoughSecondConfirm()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChargePanel, true, UIEffectType.SwitchIn);
    }
    private void EnergyIsNotEnoughSecondConfirm()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.EnergyMenuPanel, true, true, UIEffectType.PopOut, true);
    }
    private void ItemIsNotEnoughSecondConfirm()
    {
        StoreBuyAndSellBox.Ins.PopBuyAndSellBox();
    }
    private void BagIsNotEnoughSecondConfirm()
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.HeroBackPack, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// Applies a corps update from the server. Experience is always overwritten, and the previous
    /// level and its energy cap are saved into MercenaryGroupLvUpLogic before _CorpsLevel changes,
    /// so they hold the old values. The energy sent is an absolute amount and is written with
    /// SetCurrencyNum on both paths.
    /// </summary>
    private void OnMercenaryGroupLvUp(int level, int exp, int energy)
    {
        this.m_playData._CorpsExp = exp;
        MercenaryGroupLvUpLogic.beforeCorpsLevel = this.m_playData._CorpsLevel;
        MercenaryGroupLvUpLogic.beforeMaxEnergy = PlayDataControllerMG.GetLimitEnergyByLv(this.m_playData._CorpsLevel);
        // Only a real rise in level posts LevelUpCorps, shows the level-up panel and updates which
        // systems open next; the same or a lower level only sets energy.
        if (level > this.m_playData._CorpsLevel)
        {
            this.SetCurrencyNum(ResourceType.ENERGY, energy);
            this.m_playData._CorpsLevel = level;
            EventMG.GameEvent.PostEvent(GameEventType.LevelUpCorps);
            UiFactory.Ins.ShowModalUI(UiPrefabName.MercenaryGroupLvUp, false, UIEffectType.None);
	        Singleton<SystemMG>.Ins.UpdateNextOpenSystemData();
        }
        else
        {
            // 不要用IncreaseCurrencyNum
            this.SetCurrencyNum(ResourceType.ENERGY, energy);
        }
        // 刷新显示
        NotificationMG.Ins.Broadcast(AllEvent.Energy_Update);
        NotificationMG.Ins.Broadcast(AllEvent.Update_Mercenary_Group_Lv);
    }

    /// <summary>
    /// For a known role, stores the new level and experience, pops an alert when the experience is
    /// at its maximum, and then recalculates basic and total attributes. The three refresh
    /// broadcasts go out even when the role id is unknown.
    /// </summary>
    private void OnRoleLevelUp(int roleid, int level, int exp)
    {
        if (this.m_playData.m_RoleDatas.ContainsKey(roleid))
        {
            this.m_playData.m_RoleDatas[roleid]._Level = level;
            this.m_playData.m_RoleDatas[roleid].exptub = exp;
	        // The cap passed is the corps level plus the HeroLevel setting, so corps level 20 with
	        // a setting of 5 gives 25.
	        if (UnityUtility.GetHeroExpIsMax(this.m_playData.m_RoleDatas[roleid]._Level, 
	                                     this.m_playData._CorpsLevel + ConfigMG.Ins.m_Setting1Table.GetConfigByKey("HeroLevel").Value, 
                                     this.m_playData.m_RoleDatas[roleid].exptub)) 
	        {
	            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData,
					 MsgAlertType.kNone, new CombatEventData(210100089, "", false, false), null);
	        }

            this.m_playData.m_RoleDatas[roleid].UpadateBasicAttribute();
            this.m_playData.m_RoleDatas[roleid].CalculateHeroAttribute();
        }
        // 刷新显示
        NotificationMG.Ins.Broadcast(AllEvent.Role_Exp_Or_Level_Change);
        NotificationMG.Ins.Broadcast(AllEvent.Achievement_Data_Level_Up);
        NotificationMG.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
    }

    private void OnRoleChangeGear(int roleid, int slotid, int gearid)
    {
    }

    /// <summary>
    /// Adds a signed amount to the first type-10 item whose subtype equals the enum value. If no
    /// such item exists the amount is dropped, but the refresh broadcast still goes out.
    /// </summary>
    private void ChangeCurrency(ResourceType type, int num)
    {
        foreach (ItemData current in this.m_playData.m_ItemDatas.Values)
        {
            if (current._type == 10 && current._Subtype == (int)type)
            {
                current.itemnum += num;
                break;
            }
        }
        if (type == ResourceType.GOLD)
        {
            NotificationMG.Ins.Broadcast(AllEvent.Gold_Update);
        }
        if (type == ResourceType.TOKEN)
        {
            NotificationMG.Ins.Broadcast(AllEvent.Token_Update);
        }
        if (type == ResourceType.ENERGY)
        {
            NotificationMG.Ins.Broadcast(AllEvent.Energy_Update);
        }
        // Spending tokens also posts ConsumeToken with the positive amount, so a change of -50
        // posts 50.
        if (num < 0 && type == ResourceType.TOKEN)
        {
            EventMG.GameEvent.PostEvent(GameEventType.ConsumeToken, Mathf.Abs(num));
        }
    }
    /// <summary>
    /// Handles a signed gold delta. A delta of 0 is ignored, and a gain shows a "+N" alert. A loss
    /// larger than the current balance pops the not-enough box and returns before anything changes.
    /// E.g. -200 with 150 gold stored leaves 150, while -100 shows "-100" and leaves 50.
    /// </summary>
    private void OnPlayerGoldChange(int _gold)
    {
        if (_gold == 0)
        {
            return;
        }
	    SoundManager.Ins.PlayAudio(ConfigMG.Ins.m_SoundTable.GetConfigByKey(330000005).SoundPath, false);
        if (_gold > 0)
        {
	        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100032, "+" + _gold.ToString(), false, false), null);
        }
        else
        {
            if (GetCurrencyNum(ResourceType.GOLD) < Mathf.Abs(_gold))
            {
	            GetResourceIsEnoughOrNotAndPopBox(ResourceType.GOLD, Mathf.Abs(_gold), true);
                return;
            }

            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData,
                                                         MsgAlertType.kNone, new CombatEventData(210100032, _gold.ToString(), false, false), null);
        }
        ChangeCurrency(ResourceType.GOLD, _gold);
    }
    /// <summary>
    /// Follows the same flow as the gold handler, with its own sound and alert text; ChangeCurrency
    /// then posts ConsumeToken for an allowed spend.
    /// </summary>
    private void OnPlayerGemChange(int token)
    {
        if (token == 0)
        {
            return;
        }
	    SoundManager.Ins.PlayAudio(ConfigMG.Ins.m_SoundTable.GetConfigByKey(330000006).SoundPath, false);
        if (token > 0)
        {
	        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100033, "+" + token.ToString(), false, false), null);
        }
        else
        {
            if (GetCurrencyNum(ResourceType.TOKEN) < Mathf.Abs(token))
            {
	            GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, Mathf.Abs(token), true);
                return;
            }
            //统计商店消费的元宝
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Consume_Token, Mathf.Abs(token));
	        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100033, token.ToString(), false, false), null);
        }
        ChangeCurrency(ResourceType.TOKEN, token);
    }
    /// <summary>
    /// Follows the same flow as the gold handler but plays no sound. ChangeCurrency already
    /// broadcasts Energy_Update, and another broadcast follows it here.
    /// </summary>
    private void OnPlayerEnergyChange(int energy)
    {
        if (energy == 0)
        {
            return;
        }
        if (energy > 0)
        {
        	BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100069, "+" + energy.ToString(), false, false), null);
        }
        else
        {
            if (GetCurrencyNum(ResourceType.ENERGY) < Mathf.Abs(energy))
            {
	            GetResourceIsEnoughOrNotAndPopBox(ResourceType.ENERGY, Mathf.Abs(energy), true);
                return;
            }

        	BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(210100069, energy.ToString(), false, false), null);
        }
        ChangeCurrency(ResourceType.ENERGY, energy);
        NotificationMG.Ins.Broadcast(AllEvent.Energy_Update);
    }

    /// <summary>
    /// Counts unequipped items of types below 6 and reports full at MaxGridNum, so once 80 such
    /// items are held, one more cannot fit.
    /// </summary>
    private bool GetBagEquipItemIsFull()
    {
        int bagEquipCount = 0;
        foreach (KeyValuePair<int, ItemData> current in this.m_playData.m_ItemDatas)
        {
            if (current.Value._type < 6 && current.Value.heroID == 0)
            {
                bagEquipCount++;
            }
        }
        if (bagEquipCount >= MaxGridNum)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks whether useNum more items would overflow the bag. One is taken off useNum first, so
    /// the test is count + useNum - 1 &gt;= 80. With 78 items, adding 2 gives 79 and fits, while
    /// adding 3 gives 80 and reports full; useNum 0 behaves like the plain overload.
    /// </summary>
    private bool GetBagEquipItemIsFull(int useNum)
    {
        int bagEquipCount = 0;
        foreach (KeyValuePair<int, ItemData> current in this.m_playData.m_ItemDatas)
        {
            if (current.Value._type < 6 && current.Value.heroID == 0)
            {
                bagEquipCount++;
            }
        }
        if (useNum > 0)
        {
            useNum--;
        }
        if (bagEquipCount + useNum >= MaxGridNum)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Applies the same capacity test to one item type alone, counting only unequipped items of
    /// exactly that type.
    /// </summary>
    private bool GetBagItemIsFullByType(int type)
    {
        int bagItemCount = 0;
        foreach (KeyValuePair<int, ItemData> current in this.m_playData.m_ItemDatas)
        {
            if (current.Value._type == type && current.Value.heroID == 0)
            {
                bagItemCount++;
            }
        }
        if (bagItemCount >= MaxGridNum)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// 静态函数，通过佣兵团等级和默认能量得出能量条上限
    /// </summary>
    /// <returns>返回应该有的最大能量上限</returns>
    /// <param name="cropslV">佣兵团等级</param>
    public static int GetLimitEnergyByLv(int cropslV)
    {
        int iDEnergyValue = ConfigMG.Ins.m_Setting1Table.GetConfigByKey("DefaultEnergy").Value;
        int iMaxEnergyValue = ConfigMG.Ins.m_Setting1Table.GetConfigByKey("MaxEnergy").Value;
        
        // E.g. with DefaultEnergy 60 and MaxEnergy 100, level 10 gives 70 and level 50 is capped
        // at 100.
        int iEnergyValue = Math.Min(cropslV + iDEnergyValue, iMaxEnergyValue);
        return iEnergyValue;
    }

    /// <summary>
    /// Sums itemnum over every entry with the config id, so several stacks add up. iSavePos 1
    /// counts only unequipped items, 2 only equipped ones.
    /// </summary>
    public int GetItemNumByConfigId(int configId, int iSavePos = 0)
    {
        int Num = 0;

        foreach (KeyValuePair<int, ItemData> current in m_playData.m_ItemDatas)
        {
            if (iSavePos == 1 && current.Value.heroID != 0)
            {
                continue;
            }
            if (iSavePos == 2 && current.Value.heroID == 0)
            {
                continue;
            }
            if (current.Value._ConfigId == configId)
            {
                Num += current.Value.itemnum;
            }
        }
        return Num;
    }
	
	/**
	 *  根据物品id获得物品数据
	 * */
	public ItemData GetItemDataById(int _ItemID)
	{
		ItemData _ItemData = null;
		// Returns null when no item has this instance id.
		if(m_playData.m_ItemDatas.TryGetValue(_ItemID, out _ItemData))
		{
			_ItemData = m_playData.m_ItemDatas[_ItemID];
		}
		
		return _ItemData;
	}

    /// <summary>
    /// A balance is the itemnum of the first matching type-10 item, and a missing currency item
    /// reads as 0; GetCurrencyItemIExeist tells the two cases apart.
    /// </summary>
    public int GetCurrencyNum(ResourceType type)
    {
        int num = 0;
        foreach (ItemData current in this.m_playData.m_ItemDatas.Values)
        {
            if (current._type == 10 && current._Subtype == (int)type)
            {
                num = current.itemnum;
                return num;
            }
        }
        return num;
    }
    
    /// <summary>
    /// True as soon as any type-10 item with this subtype is held, even when its count is 0.
    /// </summary>
    public bool GetCurrencyItemIExeist(ResourceType type)
    {
        foreach (ItemData current in this.m_playData.m_ItemDatas.Values)
        {
            if (current._type == 10 && current._Subtype == (int)type)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Overwrites rather than adds, and only on the first matching item. Gold, token and energy
    /// broadcast their refresh even when no item matched; other types broadcast nothing.
    /// </summary>
    public void SetCurrencyNum(ResourceType type, int num)
    {
        foreach (ItemData current in this.m_playData.m_ItemDatas.Values)
        {
            if (current._type == 10 && current._Subtype == (int)type)
            {
                current.itemnum = num;
                break;
            }
        }
        if (type == ResourceType.GOLD)
        {
            NotificationMG.Ins.Broadcast(AllEvent.Gold_Update);
        }
        else
        {
            if (type == ResourceType.TOKEN)
            {
                NotificationMG.Ins.Broadcast(AllEvent.Token_Update);
            }
            else
            {
                if (type == ResourceType.ENERGY)
                {
                    NotificationMG.Ins.Broadcast(AllEvent.Energy_Update);
                }
            }
        }
    }

    /// <summary>
    /// Stores the item and amount for later reads through the two getters; nothing in this class
    /// consumes them.
    /// </summary>
    public void SetCurrentUseItem(int itemid, int num)
    {
        this.CurrentUseItemNum = num;
        this.CurrentUseItemId = itemid;
    }
    public int GetCurrentUseItemNum()
    {
        return this.CurrentUseItemNum;
    }
    public int GetCurrentUseItemId()
    {
        return this.CurrentUseItemId;
    }

    /// <summary>
    /// Applies the effect of a held type-7 item by broadcasting a currency delta, which this
    /// class's own listeners then apply; unknown ids and other types return at once. The item
    /// itself is not removed here.
    /// </summary>
    public void UseItem(int itemId, int num)
    {
        ItemData itemData = null;

        if (DataCenter.Ins.m_PlayerData.m_ItemDatas.ContainsKey(itemId))
        {
            itemData = DataCenter.Ins.m_PlayerData.m_ItemDatas[itemId];
        }
        if (itemData == null || itemData._type != 7)
        {
            return;
        }
        // Subtypes 1, 2 and 4 pass num unchanged, while 5 and 9 scale it by _basicValue: using 3
        // items with a basic value of 20 under subtype 5 broadcasts an energy change of 60.
        // Subtypes 3, 6, 10, 11 and any not listed have no effect.
        switch (itemData._Subtype)
        {
            case 1:
                NotificationMG.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, num);
                break;
            case 2:
                NotificationMG.Ins.Broadcast<int>(AllEvent.Player_Token_Change, num);
                break;
            case 3:
                break;
            case 4:
                NotificationMG.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, num);
                break;
            case 5:
                NotificationMG.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, num * itemData._basicValue);
                break;
            case 6:
                break;
            case 9:
                NotificationMG.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, num * itemData._basicValue);
                break;
            case 10:
                break;
            case 11:
                break;
            default:
                break;
        }
    }
}
