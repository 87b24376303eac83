/// <summary>
/// 游戏资源类型
/// </summary>
public enum ResourceType
{
    /// <summary>
    /// None is 0; values 5 to 7 are extra currencies beyond gold, token and energy.
    /// </summary>
    None    = 0,
    GOLD    = 1,
    TOKEN   = 2,
    ENERGY  = 3,
    BAG     = 4,  //（包裹）
    CONSUME_ITEM = 5, //货币幻力值   
    COLISEUM_ITEM = 6, //货币圣火   
    YUANZHENG_ITEM = 7, //货币云心
};
