/// <summary>
/// 英雄药水类型
/// </summary>
public enum HEROExpDrugType
{
    EN_HEDT_NONE = 0,
    /// <summary>
    /// Values are item config IDs, so the cast to int gives the item's config ID directly.
    /// </summary>
    EN_HEDT_SMALL = 120604005,//小型英雄药水
    EN_HEDT_MIDDLE = 120604006,//中型英雄药水
    EN_HEDT_BIG = 120604007,//大型英雄药水
    EN_HEDT_SUPER = 120604008,//超级英雄药水
};
