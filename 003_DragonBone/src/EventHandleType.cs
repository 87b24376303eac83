/// <summary>
/// 事件响应时机 -> 事件存储的列表位置
/// </summary>
public enum EventHandleType
{
    /// <summary>
    /// InUpdate is 0, the default, so an unset value queues the handler for the update step.
    /// </summary>
    InUpdate = 0,
    Immediately,
};
