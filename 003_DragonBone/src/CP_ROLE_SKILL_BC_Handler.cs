/*
 * On a successful skill broadcast, decodes the caster uid and skill index. It forwards the cast to
 * combat only for the major actor or other players, then posts it as a combat event in every case
 * and creates the skill in the client skill logic.
 */
using ProtoBuf;
using UnityEngine;

public class CP_ROLE_SKILL_BC_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode!=(ushort)NetErrorCode.GS_SUCCESSED)
      {
          return;
      }
      Cmd.Skill_Response responseDesObj = _MsgBuffer.Deserialize<Cmd.Skill_Response>();
      // The uid is expected to already have an entry in m_CombatActorDatas before this message
      // arrives.
      ActorMark mark = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[responseDesObj.uid]._Mark;
      if (mark.IsMajor() || mark.IsOtherPlayer())
      {
          CombatEventData ce = new CombatEventData(responseDesObj.uid, responseDesObj.skillIdx);
          ClientLogic.Ins.SendEventToCombat(CombatEvent.Skill_Cast_Skill, 0, ce);
      }
      EventData ed = new EventData(responseDesObj.uid, responseDesObj.skillIdx);
      EventMG.CombatEvent.PostEvent(CombatEvent.Skill_Cast_Skill, ed, null, EventHandleType.InUpdate);
      ClientLogic.Ins._skillLogic.createOneSkill(responseDesObj);
  }

}
