/*
 * Registers the trace-target event on top of the timed-move layer; its handler makes the reused
 * trace action current and enters it with this actor paired with the event parameter.
 */
using UnityEngine;

public class ActorCanTrace : ActorCanMoveInTime
{
    protected ActionTraceObject m_TraceObjectAction = new ActionTraceObject();

    public ActorCanTrace()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        //追踪物体
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Trace_Target, new m_EventCarryOnFunc(CarryOnTraceObjectActionCmd));
    }

    protected void CarryOnTraceObjectActionCmd(object _Param)
    {
        m_CurAction = m_TraceObjectAction;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }
}
