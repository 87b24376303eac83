/*
 * Adds attack commands to a skill-capable actor. A query for an attack target is re-dispatched as
 * an attack command. The attack command runs one reused ActionAttackObject, given this actor and
 * the raw parameter.
 */
using UnityEngine;

public class ActorCanAttack : ActorCanSkill {
    protected ActionAttackObject m_AttackObjectAction = new ActionAttackObject();

    public ActorCanAttack() : base() { }

    protected override void InitEvent() {
        base.InitEvent();
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Query_Attack_Target, CarryOnQueryAttackObjectActionCmd);
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Attack_Target, CarryOnAttackObjectActionCmd);
    }

    protected void CarryOnQueryAttackObjectActionCmd(object _Param) {
        // The query skips the attack check. The attack is put at the head of the queue with the
        // same parameter and runs at once.
        OnStopCurrent(CombatEvent.Actor_Action_Attack_Target, _Param);
    }

    protected void CarryOnAttackObjectActionCmd(object _Param) {
        m_CurAction = m_AttackObjectAction;
        CombatEventData _Data = new CombatEventData(this, _Param);
        m_CurAction.Enter(_Data);
    }
}
