/// <summary>
/// 各器协议处理类的接口
/// </summary>
internal interface IBaseMsgHandler
{
    /// <summary>
    /// _MsgSend defaults to null, so implementations must accept a call with no sent buffer.
    /// </summary>
    void HandleMsg(ushort _usErrorcode, byte[] _MsgBuff, byte[] _MsgSend = null);
}
