/// <summary>
/// 一个关卡的完整流程状态
/// </summary>
public enum LevelState
{
    /// <summary>
    /// States run in declaration order for one level.
    /// </summary>
    PrepareLevel = 0,
    EnterLevel,
    ExitLevel,
    FinishOneLevel,
    Idle,               // no level started yet
}
