/*
 * Receives the skill-update reply; both outcomes end without reading the buffer or changing any
 * state.
 */
using ProtoBuf;
using Cmd;


public class CP_UPDATE_SKILL_Handler : IBaseMsgHandler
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
