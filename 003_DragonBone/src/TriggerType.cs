/// <summary>
/// 触发器类型
/// </summary>
public enum TriggerType
{
    /// <summary>
    /// TriggerEvent is 0, the default.
    /// </summary>
    TriggerEvent = 0,
    WaveSpawn,
};
