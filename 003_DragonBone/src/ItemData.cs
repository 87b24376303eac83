/*
 * Models an inventory item, mostly equipment, and works out its stats and fighting capacity. An
 * ItemData is filled either from the item config table by id or from a server ItemData_Response,
 * which layers the server's item id, owner, count, strengthen level, random magic entries and hole
 * contents over the config values. CalculateAttribute rebuilds m_Attribute from the strengthened
 * base value, stones in holes and random magic, then derives fightingCapacity from it;
 * SetStrengthenLv reruns it. ItemDataToItemDataResponse packs the server-side fields back into a
 * response.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

/// <summary>
/// Plain data holder with no behavior of its own.
/// </summary>
public class HeroExpData
{
    public int           iHeroID;
    public int           iHeroType;
    public int           iStarNum;
    public int           iLevel;
    public float         fExpBarValue;
    public int           iCurExpNum;
    public int           iNeedExpNum;
    public int           iQuality;
}

/// <summary>
/// 道具信息
/// </summary>
public class RandomMagicInfo
{
    /// <summary>
    /// One random magic entry: an attribute type and its value, passed to
    /// AttributeData.UpdateAttribute in CalculateAttribute.
    /// </summary>
    public int randomMagicType;
    public int randomMagicValue;
}

public class ItemData
{
    public int _itemId;       //道具id
    public int heroID;        //穿戴该装备的英雄id
    public string _name;      //道具姓名
    public string _describe;  //道具描述
    public int _ConfigId;     //对应于道具表
    public int _inBag;		 //道具在终端另存数量
    public int identify;      //鉴定状态   0 未鉴定    1 已鉴定
    /// <summary>
    /// Set to -1 where the config hole field is 0 and to 0 otherwise; the response constructor
    /// overwrites them with server values, and CalculateAttribute treats only entries above 0 as
    /// stone item ids.
    /// </summary>
    public int[] _hole = new int[3];      //一个宝石的孔
    public int AvatarID;  //造型
    public int _type;   //道具类型（装备，消耗品）
    public int _Subtype;  //道具子类型
    public int _PackType;  //	道具背包类型0普通道具1怪异武器2护甲3饰品
    public int _needLv;   //使用道具所需要的玩家等级
    public int _quality;    //道具品质
    public int _sellPrice;//道具卖出价格
    public int _overlay;
    public int itemnum;//道具数量（道具如果有叠加数）
    public int _basicAttribute; //基础属性类型
    public int _basicValue;    //基础属性值
    public int _basicValueChange;//属性成长值
    public List<RandomMagicInfo> _randomMagic = new List<RandomMagicInfo>();
    public AttributeData m_Attribute = new AttributeData();
    public string _iconAtlas;//道具图标资源名
    public string _iconName;  
    public int _randomMagicAttributeNum; //随机属性种类数 1次随机属性 2次随机属性 3次随机属性
    public int fightingCapacity;  //战斗力
    public int _SortValue;
    /// <summary>
    /// 初始化道具
    /// </summary>
    /// <param name="configID">配置ID.</param>
    private void InitWithConfigId( int configID )
    {
        // Copies each config field by looking the item up again for every one, and resets itemnum
        // to 1.
        _ConfigId   = configID;

        if ( Singleton<ConfigMG>.Ins.m_ItemTable.GetConfig().ContainsKey( configID ) )
        {

        }
        _iconAtlas = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).IconAtlas;
        _iconName = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).IconName;
        itemnum = 1;
        _name = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).NameKey);
        _describe = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Remark);
        _type = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Type;
        _Subtype = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).SubType;
        _PackType = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).PackType;
        _needLv = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Level;
        _quality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Quality;
        _sellPrice = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).SellPrice;
        _overlay = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Overlay;
        _sellPrice = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).SellPrice;
        _basicAttribute = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).BasicAttribute;
        _basicValue = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).BasicValue;
        _basicValueChange = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).BasicValueChange;
        AvatarID = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).AvatarID;
        _hole[0] = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Hole1 == 0 ? -1 : 0;
        _hole[1] = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Hole2 == 0 ? -1 : 0;
        _hole[2] = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Hole3 == 0 ? -1 : 0;
        _randomMagicAttributeNum = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).RandomMagicNum;
        _SortValue = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_ConfigId).Sort;
    }
    

    /// <summary>
    /// 属性值计算
    /// </summary>
    public void CalculateAttribute()
    {
        // Refreshes _basicValue from the strengthen level first, so the stats built below use the
        // strengthened value.
        UpdateBasicValueByStrengthenLv();
        AttributeData attribute = new AttributeData();
        // Basic attribute codes below 100 are flat changes at that index; codes of 100 and above
        // are percent changes at code % 100, so 103 writes percent slot 3.
        if (_basicAttribute < 100)
        {
            attribute._PropertiesChangeByValue[_basicAttribute] = _basicValue;
        }
        else
        {
            attribute._PropertiesChangeByPercent[_basicAttribute % 100] = _basicValue;
        }
        for (int i = 0; i < 3; i++)
        {
            if ( _hole[i] > 0 )
            {
                // A positive hole entry is a stone item id; the stone's own basic attribute and
                // value are added through UpdateAttribute.
                int _stoneAttribute = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_hole[i]).BasicAttribute;
                int _stoneValue = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(_hole[i]).BasicValue;
                attribute.UpdateAttribute(_stoneAttribute, _stoneValue);
            }
        }
        foreach ( RandomMagicInfo _random in _randomMagic )
        {
            attribute.UpdateAttribute(_random.randomMagicType, _random.randomMagicValue);
        }
        // m_Attribute is replaced only after all parts are summed, and CalculateFightingCapacity
        // must come after it since it reads this new object.
        m_Attribute = attribute;
        CalculateFightingCapacity();
    }

    /// <summary>
    /// 武器强化等级计算
    /// </summary>
    /// <param name="value"></param>
    public void SetStrengthenLv(int value)
    {
        // Recomputes right away, so m_Attribute and fightingCapacity match the new level when this
        // returns.
        _strengthenLv = value;
        CalculateAttribute();
    }

    /// <summary>
    /// 武器强化等级计算
    /// </summary>
    private void UpdateBasicValueByStrengthenLv()
    {
        // Key into the strengthen table is 420000000 + type * 100000 + level, so type 3 at level 7
        // gives 420300007; type 5 subtype 2 is shifted up by 100000 into the range of the next
        // type.
        int _index = 420000000 + _type * 100000 + _strengthenLv;
        if ( _type == 5 && _Subtype == 2)
        {
            _index = _index + 100000;
        }
        // Only the presence of the key is checked; when it is absent, _basicValue keeps whatever
        // it held.
        if ( !Singleton<ConfigMG>.Ins.m_EquitStrengthenTable.GetConfig().ContainsKey( _index ))
        {
            return;
        }
        ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey( _ConfigId );
        // The base value grows linearly with level by the Reinforcement setting as a percent:
        // BasicValue 50, level 4 and Reinforcement 10 give 50 + 50 * 4 * 10 / 100 = 70, truncated
        // to int.
        int _value = (int)(itemConfig.BasicValue + itemConfig.BasicValue * _strengthenLv * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("Reinforcement").Value * 1.0f / 100.0f);
        _basicValue = _value;
    }
    public int GetStrengthenLv()
    {
        return _strengthenLv;
    }
    /// <summary>
    /// Starts at 0; set from the server level or by SetStrengthenLv.
    /// </summary>
    private int _strengthenLv = 0;
    /// <summary>
    /// 计算战斗力
    /// </summary>
    private void CalculateFightingCapacity()
    {
        // With no attribute object it logs an error and leaves fightingCapacity at its previous
        // value.
        if (m_Attribute == null)
        {
            DebugEx.Error("m_Attribute is null");
            return;
        }
        else
        {
            float a = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Power];
            float b = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Agility];
            // Copies the flat Intellect value into the Level slot before reading it, so c carries
            // intellect and the Level slot of m_Attribute is changed as a side effect.
            m_Attribute._PropertiesChangeByValue[(int)AttributeType.Level] = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Intellect];
            float c = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Level];
            float d = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Defense];
            float e = m_Attribute._PropertiesChangeByValue[(int)AttributeType.MagicDefense];
            int f = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Speed];
            // Crit, accuracy and dodge each add the flat value to the percent value divided by
            // 100.
            float g = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Crit] + m_Attribute._PropertiesChangeByPercent[(int)AttributeType.Crit] / 100f;
            float i = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Accuracy] + m_Attribute._PropertiesChangeByPercent[(int)AttributeType.Accuracy] / 100f;
            float j = m_Attribute._PropertiesChangeByValue[(int)AttributeType.Dodge] + m_Attribute._PropertiesChangeByPercent[(int)AttributeType.Dodge] / 100f;
            
            // Weighted sum truncated to int, with weight 4 for power, 5 for dodge, 2.5 for
            // accuracy and crit, 0.2 for c and 1 for the rest: power 10 and agility 5 alone give
            // 10 * 4 + 5 = 45.
            fightingCapacity = (int)(c * 0.2f + a * 4f + b * 1f + d * 1f + e * 1f + f * 1 + i * 2.5f + g * 2.5f + j * 5f);
        }
    }
    public ItemData()
    {

    }

    /// <summary>
    /// Copies fields one by one; _hole gets its own values, but _randomMagic is assigned by
    /// reference, so both items share one list. m_Attribute, identify and fightingCapacity are not
    /// copied, which leaves a fresh AttributeData and 0 until CalculateAttribute runs.
    /// </summary>
    public ItemData(ItemData data)
    {
        _itemId = data._itemId;
        itemnum = data.itemnum;
        _ConfigId = data._ConfigId;
        _iconAtlas = data._iconAtlas;
        _iconName = data._iconName;
        heroID = data.heroID;
        _name = data._name;
        _describe = data._describe;
        _type = data._type;
        _Subtype = data._Subtype;
        _PackType = data._PackType;
        _needLv = data._needLv;
        _quality = data._quality;
        _sellPrice = data._sellPrice;
        _overlay = data._overlay;
        _basicAttribute = data._basicAttribute;
        _basicValue = data._basicValue;
        _basicValueChange = data._basicValueChange;
        AvatarID = data.AvatarID;
        _hole[0] = data._hole[0];
        _hole[1] = data._hole[1];
        _hole[2] = data._hole[2];
        _randomMagicAttributeNum = data._randomMagicAttributeNum;
        _randomMagic = data._randomMagic;
        _strengthenLv = data._strengthenLv;
        _SortValue = data._SortValue;
    }


    public ItemData(Cmd.ItemData_Response itemData)
    {
        // Config values are loaded first so the server fields below override them; _type and
        // _Subtype from the config are also needed by the strengthen lookup in CalculateAttribute.
        InitWithConfigId(itemData.templateidx);
        _itemId = itemData.itemidx;
        heroID = itemData.herotid;
        itemnum = itemData.itemnum;
        _strengthenLv = itemData.level;
        foreach (var _random in itemData.list)
        {
            // Entries with type 0 are dropped, so they are absent from _randomMagic and from any
            // response built back from this item.
            if (_random.type != 0)
            {
                RandomMagicInfo _randomMagicValue = new RandomMagicInfo();
                _randomMagicValue.randomMagicType = _random.type;
                _randomMagicValue.randomMagicValue = _random.value;
                _randomMagic.Add(_randomMagicValue);
            }
        }
        // Server hole values replace the config defaults set by InitWithConfigId.
        _hole[0] = itemData.hole_1;
        _hole[1] = itemData.hole_2;
        _hole[2] = itemData.hole_3;
        CalculateAttribute();
    }

    /// <summary>
    /// Config only: no server fields, strengthen level 0 and no CalculateAttribute call, so
    /// m_Attribute stays empty and fightingCapacity stays 0.
    /// </summary>
    public ItemData(int configID)
    {
        InitWithConfigId(configID);
    }

    /// <summary>
    /// ItemData转化为ItemData_Response
    /// </summary>
    public Cmd.ItemData_Response ItemDataToItemDataResponse()
    {
        // Writes config id, item id, owner, count and level, then one Eqiup_MagicValue per random
        // magic entry and the raw hole values; names, stats and other config fields are not sent.
        Cmd.ItemData_Response itemData = new Cmd.ItemData_Response();
        itemData.templateidx     = _ConfigId;
        itemData.itemidx         = _itemId;
        itemData.herotid         = heroID;
        itemData.itemnum          = itemnum;
        itemData.level            = _strengthenLv;
        foreach ( RandomMagicInfo _random_data in _randomMagic )
        {
            Cmd.Eqiup_MagicValue eqiupMagicValue = new Cmd.Eqiup_MagicValue();
            eqiupMagicValue.type = _random_data.randomMagicType;
            eqiupMagicValue.value = _random_data.randomMagicValue;
            itemData.list.Add(eqiupMagicValue);
        }
        itemData.hole_1          = _hole[0];
        itemData.hole_2          = _hole[1];
        itemData.hole_3          = _hole[2];
        return itemData;
    }
}
