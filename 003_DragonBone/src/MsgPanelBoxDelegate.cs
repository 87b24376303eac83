/// <summary>
/// 消息处理接口
/// </summary>
public delegate void MsgPanelBoxDelegate();
