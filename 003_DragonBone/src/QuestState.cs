/// <summary>
/// 任务状态
/// </summary>
public enum QuestState
{//任务状态
    Locked = 0,//未解锁
    Active,//激活但未完成
    /// <summary>
    /// Process covers progress strictly between 0 and 100.
    /// </summary>
    Process,//完成状态值大于0小于100之间
    Achieve,//已完成但并未领取奖励
    Rewarded//已经完成并且已经领取奖励
};
