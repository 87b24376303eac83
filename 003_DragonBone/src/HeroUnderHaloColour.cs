/// <summary>
/// 英雄光环颜色
/// </summary>
public enum HeroUnderHaloColour
{
    /// <summary>
    /// Default is 0, meaning no halo colour.
    /// </summary>
    Default = 0,
    Blue = 1,
    Purple = 2,
    Orange = 3,
}
