/*
 * Receives the sync reply and ends without acting on success or failure.
 */
using ProtoBuf;

public class CP_SYNC_FTCAP_Handler : IBaseMsgHandler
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
