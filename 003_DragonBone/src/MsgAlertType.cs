/// <summary>
/// 消息提示类型
/// </summary>
public enum MsgAlertType
{   
    /// <summary>
    /// kNone is 0 and means no alert.
    /// </summary>
    kNone,
    // 图标警告
    kMsgFristAlert,
    // 感叹号警告
    kMsgSecondAlert,

}
