/*
 * Registers the jump-to-position event on top of the recover layer. Its handler makes the reused
 * jump action current and enters it with this actor paired with the event parameter.
 */
using UnityEngine;

public class ActorCanJump : ActorCanRecover
{
    protected ActionJumpToPos m_ActionJumpToPos = new ActionJumpToPos();

    public ActorCanJump()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        //移动请求
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Jump_To_Pos, new m_EventCarryOnFunc(CarryOnQueryJumpToPosActionCmd));
    }

    protected void CarryOnQueryJumpToPosActionCmd(object _Param)
    {
        m_CurAction = m_ActionJumpToPos;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }
}
