/// <summary>
/// 选项卡类型
/// </summary>
public enum TagType
{
    /// <summary>
    /// First tab is 0.
    /// </summary>
    TagType1 = 0,
    TagType2,
    TagType3
};
