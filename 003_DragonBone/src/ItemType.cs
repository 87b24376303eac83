/// <summary>
/// 物品类型
/// </summary>
public enum ItemType
{
    None                = 0,
    Weapon              = 1,   // 武器
    Hat                 = 2,   // 头盔
    Cuirass             = 3,   // 盔甲
    Shoes               = 4,   // 鞋
    Jewelry             = 5,   // 饰品//暂时没用到
    Gem                 = 6,   // 宝石//暂时没用到
    Consumables         = 7,   // 消耗品
    QuestItem           = 8,   // 任务道具//暂时没用到
    Fashion             = 9,   // 时装
    Currency            = 10,  // 货币类
    /// <summary>
    /// Count is 11, one past Currency, and must stay last.
    /// </summary>
    Count               = 11,  // 最大值
};
