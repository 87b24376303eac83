/*
 * On success, decodes the wear-item request that was sent, not the reply, and posts its onitem
 * value as a game event with the InUpdate handling type.
 */
using ProtoBuf;
using Cmd;

public class CP_WEAR_EQUIP_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if (_usErrorcode != (ushort)NetErrorCode.GS_SUCCESSED)
      {
          return;
      }
      WearItem_Request requestObj = _MsgSend.Deserialize<WearItem_Request>();

      EventMG.GameEvent.PostEvent(GameEventType.WearAppointedQualityEquip, requestObj.onitem, null, EventHandleType.InUpdate);
  }
}
