/*
 * Registers the impact event on top of the trace layer. Carrying it out makes the reused impact
 * action current and enters it with a CombatEventData that pairs this actor with the event
 * parameter.
 */
using UnityEngine;


public class ActorCanImpact : ActorCanTrace
{
    protected ActionImpact m_ActionImpact = new ActionImpact();

    public ActorCanImpact()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        // 受击行为
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Impact, new m_EventCarryOnFunc(CarryOnImpactActionCmd));
    }

    protected void CarryOnImpactActionCmd(object _Param)
    {
        m_CurAction = m_ActionImpact;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }
}
