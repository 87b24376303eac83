/// <summary>
/// 奖励领取状态
/// </summary>
public enum RewardState
{
    /// <summary>
    /// None is 0, for a reward with no state.
    /// </summary>
    None = 0,
    HasReceive,     //已经领取完毕
    CanReceive,     //可领取
    CannotReceive,  //不可领取
};
