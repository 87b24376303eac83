/*
 * Builds a hero's attribute layers and fighting capacity from config tables.
 * SetCommonDataByConfigId fills identity from the ActorCommon row. UpadateBasicAttribute then
 * writes the base layer, and CalculateHeroAttribute writes the evolve, equipment and final layers
 * in m_AttributeDatas and stores fightingCapacity. The base layer reads _Level and _ConfigId and
 * the evolve layer reads m_EvoloveStar, so changing any of them needs a recalculation:
 * SetEvoloveStar does it itself, while a level change needs CalculateHeroAttribute(true). The
 * player's own heroes take equipment from PlayerData by item id; other players' heroes take it
 * from a server item list.
 */
using System.Collections.Generic;

/// <summary>
/// A hero (or NPC) record: identity and look from ActorCommon, level, experience, quality
/// (AdvancedNew id), evolve star (ActorAdvanced), equipment, skills and attributes.
/// m_AttributeDatas holds one AttributeData per source; index 8 is the final sum that the panels
/// and the combat read.
/// </summary>
public class RoleData
{
    public const int ATTRIBUTE_BASIC = 0;
    public const int ATTRIBUTE_EVOLVE = 1;
    public const int ATTRIBUTE_EQUIP = 2;
    /// <summary>
    /// Indices 3 to 7 are created empty by the constructor and are not written by the code here.
    /// </summary>
    public const int ATTRIBUTE_FINAL = 8;

    public int heroID;
    public int _ConfigId;
    public int _Level = 1;
    public int exptub;
    public int expQuality;
    public int fightingCapacity;
    public int HeroHp;
    public int _Stage;
    public string _Name;
    public string _ImageIcon;
    public string _ImageAtlas;
    public HeroAttackType _AttackType;
    public HeroDefenseType _DefenseType;
    public RoleActorData _ActorData;
    /// <summary>
    /// One item id per equipment slot, with 0 for an empty slot; EquipedItems looks these up among
    /// the player's items.
    /// </summary>
    public int[] _equipments = new int[7];
    public Dictionary<GearType, int> _Gears = new Dictionary<GearType, int>();
    public RoleSkillDatas _skillDatas = new RoleSkillDatas();
    /// <summary>
    /// Sized ATTRIBUTE_FINAL + 1 so that index 8 is valid; the constructor fills every slot, so
    /// reads never meet null.
    /// </summary>
    public AttributeData[] m_AttributeDatas = new AttributeData[ATTRIBUTE_FINAL + 1];
    public Cmd.ItemList_Response equipList = new Cmd.ItemList_Response();

    private int m_Quality;
    private int m_EvoloveStar;

    public RoleData()
    {
        for (int i = 0; i < m_AttributeDatas.Length; ++i)
        {
            m_AttributeDatas[i] = new AttributeData();
        }
    }

    public int GetQuality()
    {
        return m_Quality;
    }

    /// <summary>
    /// Quality is an AdvancedNew config id; a rise opens the talent that the quality row names.
    /// </summary>
    public void SetQuality(int quality, bool _UpdateSkills)
    {
        m_Quality = quality;
        // Without _UpdateSkills only the stored id changes; attributes are not recalculated in
        // either case.
        if (!_UpdateSkills)
            return;

        foreach (KeyValuePair<int, RoleTalentSkillData> kv in _skillDatas.GetAllTalentSkills())
        {
            TalentSkillConfig talent = kv.Value.TalentSkillConfigData;
            // A talent opens when its AdvancedNewID is set, is not above the new quality, and the
            // talent is still at level 0; it then goes to level 1, and talents already levelled
            // are left alone. Example: quality 3 opens a level-0 talent with AdvancedNewID 2 but
            // not one with 4.
            if (talent != null && talent.AdvancedNewID != 0 && talent.AdvancedNewID <= quality && kv.Value.CurrentLevel == 0)
            {
                _skillDatas.SetTalentSkillLevel(kv.Key, 1);
            }
        }
    }

    public void SetQuality(int quality)
    {
        SetQuality(quality, false);
    }

    public int GetEvoloveStar()
    {
        return m_EvoloveStar;
    }

    public void SetEvoloveStar(int star)
    {
        m_EvoloveStar = star;
        CalculateHeroAttribute();
    }

    public int GetMaxEvoloveStar()
    {
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_ConfigId);
        // A missing config gives 0.
        return config == null ? 0 : config.AdvancedLevelMax;
    }

    /// <summary>
    /// Fills the identity, look and types of the actor config; _ResetSkills gives the actor's own
    /// talents at level 0 (a class transfer passes false and changes the talents itself).
    /// </summary>
    public void SetCommonDataByConfigId(int configId, bool _ResetSkills)
    {
        _ConfigId = configId;
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(configId);
        // With no config only _ConfigId changes and no attributes are recalculated.
        if (config == null)
            return;

        _Name = Localization.instance.Get(config.Name);
        _ImageIcon = config.ImageIcon;
        _ImageAtlas = config.ImageAtlas;
        _AttackType = (HeroAttackType)config.AttackType;
        _DefenseType = (HeroDefenseType)config.ArmorType;
        _ActorData = new RoleActorData(configId);
        // An avatar already chosen is kept; only a missing one takes the config default.
        if (!_Gears.ContainsKey(GearType.Avatar))
            _Gears[GearType.Avatar] = config.DefaultAvatarID;

        if (_ResetSkills)
        {
            // A new RoleSkillDatas discards every earlier talent level before the actor's talents
            // are added at level 0.
            _skillDatas = new RoleSkillDatas();
            foreach (KeyValuePair<int, TalentSkillConfig> kv in RoleSkillDatas.GetTalentSkillsByActorConfigId(configId))
            {
                _skillDatas.SetTalentSkillLevel(kv.Key, 0);
            }
        }

        // The base layer must come first, because CalculateHeroAttribute reads it.
        UpadateBasicAttribute();
        CalculateHeroAttribute();
    }

    /// <summary>
    /// Base attributes of the ActorAttribute row (ActorCommon.AttributeID); the four primary
    /// attributes grow by Coefficient1..4 for each level above the first.
    /// </summary>
    public void UpadateBasicAttribute()
    {
        AttributeData basic = new AttributeData();
        // The base slot is replaced before the config lookups, so a missing ActorCommon or
        // ActorAttribute row leaves a fresh AttributeData there.
        m_AttributeDatas[ATTRIBUTE_BASIC] = basic;
        ActorCommonConfig common = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_ConfigId);
        if (common == null)
            return;
        ActorAttributeConfig attr;
        if (!Singleton<ConfigMG>.Ins.m_ActorAttributeTable.GetConfig().TryGetValue(common.AttributeID, out attr))
            return;

        // Level 1 or below gives no growth. Example: level 5, Power 10 and Coefficient1 2 give 10
        // + 2 * 4 = 18.
        int grow = _Level > 1 ? _Level - 1 : 0;
        int[] v = basic._PropertiesChangeByValue;
        v[(int)AllAttributeType.POWER] = attr.Power + attr.Coefficient1 * grow;
        v[(int)AllAttributeType.DEXTERITY] = attr.Dexterity + attr.Coefficient2 * grow;
        v[(int)AllAttributeType.CONTITUTION] = attr.Constitution + attr.Coefficient3 * grow;
        v[(int)AllAttributeType.STAMINA] = attr.Stamina + attr.Coefficient4 * grow;
        // The combat values are taken from the row unchanged and do not grow with level.
        v[(int)AllAttributeType.ATK] = attr.Attack;
        v[(int)AllAttributeType.DEF] = attr.Defense;
        v[(int)AllAttributeType.MaxHP] = attr.HP;
        v[(int)AllAttributeType.RegenHPSpeed] = attr.Recover;
        v[(int)AllAttributeType.ATKSpeed] = attr.AttackSpeed;
        v[(int)AllAttributeType.MOVSpeed] = attr.MoveSpeed;
        v[(int)AllAttributeType.DodgeRating] = attr.Dodge;
        v[(int)AllAttributeType.HitRating] = attr.Hit;
        v[(int)AllAttributeType.CritRating] = attr.Critical;
    }

    public int CalculateHeroAttribute()
    {
        // Uses the player's own items by id, so it suits heroes the player owns.
        return CalculateHeroAttribute(EquipedItems());
    }

    public int CalculateHeroAttribute(bool _UpdateBasic)
    {
        if (_UpdateBasic)
            UpadateBasicAttribute();
        return CalculateHeroAttribute();
    }

    /// <summary>
    /// Another player's hero: its equipment comes with it from the server.
    /// </summary>
    public int CalculateHeroAttribute(Cmd.ItemList_Response _EquipList)
    {
        List<ItemData> items = new List<ItemData>();
        if (_EquipList != null)
        {
            foreach (Cmd.ItemData_Response it in _EquipList.list)
            {
                // Each server item is wrapped and has its attributes computed before summing; a
                // null list counts as no equipment.
                ItemData item = new ItemData(it);
                item.CalculateAttribute();
                items.Add(item);
            }
        }
        return CalculateHeroAttribute(items);
    }

    /// <summary>
    /// Final attributes = base + evolve star (ActorAdvanced row) + equipment, percent bonuses
    /// applied, then the primary attributes mapped onto the combat ones. Returns the fighting
    /// capacity.
    /// </summary>
    private int CalculateHeroAttribute(List<ItemData> _Items)
    {
        AttributeData evolve = new AttributeData();
        // Only heroes have evolve rows; an NPC finds none.
        ActorAdvancedConfig adv;
        // RoleDataMG gives the ActorAdvanced id for this actor and star; with no row, the evolve
        // layer stays a fresh AttributeData.
        if (Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().TryGetValue(
            RoleDataMG.GetActorAdvancedIdByEvolveStar(_ConfigId, m_EvoloveStar), out adv))
        {
            int[] e = evolve._PropertiesChangeByValue;
            e[(int)AllAttributeType.POWER] = adv.Power;
            e[(int)AllAttributeType.DEXTERITY] = adv.Dexterity;
            e[(int)AllAttributeType.CONTITUTION] = adv.Constitution;
            e[(int)AllAttributeType.STAMINA] = adv.Stamina;
            e[(int)AllAttributeType.ATK] = adv.AdvancedAttack;
            e[(int)AllAttributeType.DEF] = adv.AdvancedDefense;
            e[(int)AllAttributeType.MaxHP] = adv.AdvancedHP;
            e[(int)AllAttributeType.DodgeRating] = adv.AdvancedDodge;
            e[(int)AllAttributeType.HitRating] = adv.AdvancedHit;
            e[(int)AllAttributeType.CritRating] = adv.AdvancedCritical;
        }
        m_AttributeDatas[ATTRIBUTE_EVOLVE] = evolve;

        AttributeData equip = new AttributeData();
        int equipCapacity = 0;
        // Flat and percent values of all items are summed index by index, and the items' own
        // fightingCapacity is summed separately.
        foreach (ItemData item in _Items)
        {
            for (int i = 0; i < equip._PropertiesChangeByValue.Length; ++i)
            {
                equip._PropertiesChangeByValue[i] += item.m_Attribute._PropertiesChangeByValue[i];
                equip._PropertiesChangeByPercent[i] += item.m_Attribute._PropertiesChangeByPercent[i];
            }
            equipCapacity += item.fightingCapacity;
        }
        m_AttributeDatas[ATTRIBUTE_EQUIP] = equip;

        AttributeData final = new AttributeData();
        for (int i = 0; i < final._PropertiesChangeByValue.Length; ++i)
        {
            int value = m_AttributeDatas[ATTRIBUTE_BASIC]._PropertiesChangeByValue[i] + evolve._PropertiesChangeByValue[i]
                + equip._PropertiesChangeByValue[i];
            final._PropertiesChangeByPercent[i] = equip._PropertiesChangeByPercent[i];
            // The percent comes only from equipment and applies to base + evolve + equip, with
            // integer division truncating. Example: 205 at 15 percent gives 205 + 3075 / 100 = 205
            // + 30 = 235.
            final._PropertiesChangeByValue[i] = value + value * equip._PropertiesChangeByPercent[i] / 100;
        }
        // Runs on the combined values after the percent bonuses and before the capacity is read.
        final.SecondAttributeToFirstAttribute();
        m_AttributeDatas[ATTRIBUTE_FINAL] = final;

        int[] f = final._PropertiesChangeByValue;
        // A weighted sum of final combat values, cast to int, with the items' capacity added
        // afterwards. Example: MaxHP 1000, ATK 50, DEF 30 and the other terms 0 give 200 + 200 +
        // 30 = 430, plus equipCapacity.
        fightingCapacity = (int)(f[(int)AllAttributeType.MaxHP] * 0.2f + f[(int)AllAttributeType.ATK] * 4f
            + f[(int)AllAttributeType.DEF] * 1f + f[(int)AllAttributeType.ATKSpeed] + f[(int)AllAttributeType.HitRating] * 2.5f
            + f[(int)AllAttributeType.CritRating] * 2.5f + f[(int)AllAttributeType.DodgeRating] * 5f) + equipCapacity;
        return fightingCapacity;
    }

    // The player's own items that this hero wears (by item id in _equipments).
    private List<ItemData> EquipedItems()
    {
        List<ItemData> items = new List<ItemData>();
        Dictionary<int, ItemData> all = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas;
        foreach (int itemId in _equipments)
        {
            ItemData item;
            // Empty slots (0) and ids not found among the player's items are skipped.
            if (itemId != 0 && all.TryGetValue(itemId, out item))
                items.Add(item);
        }
        return items;
    }
}
