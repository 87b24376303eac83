/*
 * Turns a broadcast move message into a combat-logic event for the moving actor uid. A targetUid
 * of zero becomes a move to a point, and any other value becomes a chase of that target and slot.
 * The error code is not checked.
 */
using ProtoBuf;
using Cmd;
using UnityEngine;

public class CP_ROLE_MOVE_BC_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      Cmd.Move_Response responseDesObj = _MsgBuffer.Deserialize<Cmd.Move_Response>();
      // result is forced to true right after decoding, so the branch below always runs.
      responseDesObj.result = true;
      if (responseDesObj.result)
      {
          if (responseDesObj.targetUid == 0)
          {
              // Only x and y come from the message; z starts at 0 and is then set by AdjustZValue.
              Vector3 p = new Vector3(responseDesObj.targetPos.x, responseDesObj.targetPos.y, 0);
              ActorUtility.AdjustZValue(ref p, 0);
              ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, responseDesObj.uid, p);
          }
          else
          {
              CombatEventData ced = new CombatEventData(responseDesObj.targetUid, responseDesObj.targetSlot);
              ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Chase_Target, responseDesObj.uid, ced);
          }
      }
  }

}
