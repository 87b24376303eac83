/*
 * Receives the kill-action reply and does nothing with any of its arguments.
 */
using ProtoBuf;

public class CP_KILL_ACTION_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
  }
}
