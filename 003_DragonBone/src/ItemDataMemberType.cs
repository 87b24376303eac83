/// <summary>
/// 物品属性数据类型
/// </summary>

public enum ItemDataMemberType
{
    /// <summary>
    /// Values start at 1, so 0 is not a member.
    /// </summary>
    Level = 1,
    Quality = 2,
    Strengthen = 3,
}
