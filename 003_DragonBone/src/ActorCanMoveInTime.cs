/*
 * Registers the timed move-to-position event on top of the plain move layer. Its handler makes the
 * reused timed-move action current and enters it with this actor paired with the event parameter.
 */
using UnityEngine;

public class ActorCanMoveInTime : ActorCanMove
{
    protected ActionMoveToPosInTime m_MoveToPosInTimeAction = new ActionMoveToPosInTime();

    public ActorCanMoveInTime()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        //移动请求
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Move_To_Pos_InTime, new m_EventCarryOnFunc(CarryOnMoveToPosInTimeActionCmd));
    }

    protected void CarryOnMoveToPosInTimeActionCmd(object _Param)
    {
        m_CurAction = m_MoveToPosInTimeAction;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }
}
