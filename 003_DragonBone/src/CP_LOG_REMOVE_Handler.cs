/*
 * Accepts this message and does nothing; every argument is ignored.
 */
using ProtoBuf;
using Cmd;

public class CP_LOG_REMOVE_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
    }
    #endregion
}
