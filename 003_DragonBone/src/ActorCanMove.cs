/*
 * Registers the move-to-position event on top of the hit layer. Its handler makes the reused move
 * action current and enters it with this actor paired with the event parameter.
 */
using UnityEngine;

public class ActorCanMove : ActorCanHit
{
    protected ActionMoveToPos m_MoveToPosAction = new ActionMoveToPos();

    public ActorCanMove()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        //移动请求
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Move_To_Pos, new m_EventCarryOnFunc(CarryOnMoveToPosActionCmd));
    }

    protected void CarryOnMoveToPosActionCmd(object _Param)
    {
        m_CurAction = m_MoveToPosAction;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }
}
