/*
 * Moves an actor to a target so that it arrives in a given time. Enter unwraps nested data (actor,
 * then target and duration) and lets the base class set up the move. It then fixes a constant
 * speed of distance over duration, which GetSpeed scales by frame time.
 */
using UnityEngine;

public class ActionMoveToPosInTime : ActionMoveToPos {
    private float m_fSpeed;

    public ActionMoveToPosInTime() : base() { }
    
    public override void Enter(object _Param = null) {
        CombatEventData _Data = (CombatEventData)_Param;
        m_ActorRef = (ActorCanMoveInTime)_Data.m_FirstObject;
        CombatEventData _InnerData = (CombatEventData)_Data.m_SecondObject;
        base.Enter(new CombatEventData(_Data.m_FirstObject, _InnerData.m_FirstObject));
        float _Time = (float)_InnerData.m_SecondObject;
        Vector3 _Dir = m_vTargetPos - m_ActorRef._ActorDataRef._Transform.position;
        // Distance runs from the actor's transform to the Z-adjusted target. For example, 300
        // units over 1.5 s gives 200 units per second.
        m_fSpeed = Mathf.Sqrt(_Dir.sqrMagnitude) / _Time;
    }

    protected override float GetSpeed() {
        return m_fSpeed * Time.deltaTime;
    }
}
