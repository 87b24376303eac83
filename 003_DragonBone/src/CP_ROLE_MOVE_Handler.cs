/*
 * Receives the role-move reply; nothing further happens for either success or failure.
 */
using ProtoBuf;
using Cmd;


public class CP_ROLE_MOVE_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if (_usErrorcode != (ushort)NetErrorCode.GS_SUCCESSED)
      {
          return;
      }
  }
}
