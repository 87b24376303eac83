/// <summary>
/// 培训状态
/// </summary>
public enum TrainingItemState
{
    None = 0,
    Lock,//锁定
    Empty,//解锁但无物品
    Training,//训练中
    Finish,//完成训练

    /// <summary>
    /// count equals the number of states including None, 5.
    /// </summary>
    count,
}
