/// <summary>
/// 触屏类型
/// </summary>
public enum TouchEventType
{
    /// <summary>
    /// TouchUp is 0, the default.
    /// </summary>
    TouchUp = 0,
    TouchDown,
    TouchDrag,
}
