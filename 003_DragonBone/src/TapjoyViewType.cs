/// <summary>
/// Tapjoy视图类型
/// </summary>
public enum TapjoyViewType
{
    /// <summary>
    /// Values 0 to 2 are fixed.
    /// </summary>
    OFFERWALL = 0,
    FULL_SCREEN_AD = 1,
    VIDEO_AD = 2
}
