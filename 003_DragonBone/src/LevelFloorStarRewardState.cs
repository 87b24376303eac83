/// <summary>
/// 关卡列表之下的5层宝箱地图的状态
/// </summary>
public enum LevelFloorStarRewardState
{
    /// <summary>
    /// Locked is 0, so a default floor is locked.
    /// </summary>
    Locked = 0,
    Available,
    Rewarded,
}
