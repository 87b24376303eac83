/*
 * Broadcasts a VIP energy purchase success event when the code is success; otherwise does nothing.
 */
using ProtoBuf;

public class CP_BUY_VIPENERGY_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode==(ushort)NetErrorCode.GS_SUCCESSED)
      {
          Singleton<NotificationMG>.Ins.Broadcast(AllEvent.VIP_Buy_Energy_Success);
      }
  }
}
