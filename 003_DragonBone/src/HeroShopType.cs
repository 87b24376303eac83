/// <summary>
/// 英雄商人类型
/// </summary>
public enum HeroShopType
{
    /// <summary>
    /// Values are config IDs and must match the data tables, not be renumbered.
    /// </summary>
    ZS = 440000001,     //战神
    FS = 440000002,     //法神
    DZ = 440000003,     //we don't know
    MS = 440000004,     //we don't know
};
