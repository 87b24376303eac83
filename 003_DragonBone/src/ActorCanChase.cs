/*
 * Turns a chase command into a sequence of trace the target, attack it, then chase again. A chase
 * for the target already being attacked is ignored. Otherwise the target ID is recorded and the
 * default rules decide.
 */
using UnityEngine;

public class ActorCanChase : ActorCanDie {
    private int m_AttackTargetID;

    public ActorCanChase() : base() { }

    protected override void InitEvent() {
        base.InitEvent();
        m_EventCheckFuncArray.Add(CombatEvent.Actor_Action_Chase_Target, CheckChaseObjectActionCmd);
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Chase_Target, CarryOnChaseObjectActionCmd);
    }

    protected Actor_Cmd_Carray_On_Type CheckChaseObjectActionCmd(object _Param) {
        CombatEventData _Data = (CombatEventData)_Param;
        if (m_CurEvent == CombatEvent.Actor_Action_Attack_Target && m_AttackTargetID == (int)_Data.m_FirstObject) {
            return Actor_Cmd_Carray_On_Type.Ignor;
        }
        m_AttackTargetID = (int)_Data.m_FirstObject;
        return DefaultCheck(CombatEvent.Actor_Action_Chase_Target);
    }

    protected void CarryOnChaseObjectActionCmd(object _Param) {
        CombatEventData _Data = (CombatEventData)_Param;
        // Each push goes to index 1 once the queue has more than one entry, so the later pushes
        // land first. With [chase] the queue becomes [chase, trace, attack, chase]. EndCurCmd then
        // pops the running chase and starts the trace. The attack gets only the target ID; the
        // trace and the chase get the full data.
        OnPushFront(CombatEvent.Actor_Action_Chase_Target, _Param);
        OnPushFront(CombatEvent.Actor_Action_Attack_Target, (int)_Data.m_FirstObject);
        OnPushFront(CombatEvent.Actor_Action_Trace_Target, _Param);
        EndCurCmd();
    }
}
