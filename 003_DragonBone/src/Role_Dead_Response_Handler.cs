/*
 * On a successful death message, decodes the dead actor's uid and sends combat logic an
 * Actor_Destroy event for that uid with 0 as the argument.
 */
using ProtoBuf;
using Cmd;
using UnityEngine;

public class Role_Dead_Response_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode!=(ushort)NetErrorCode.GS_SUCCESSED)
      {
          return;
      }
      Cmd.Dead_Response dieResponse = _MsgBuffer.Deserialize<Cmd.Dead_Response>();
      ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Destroy,dieResponse.uid,0);
  }

}
