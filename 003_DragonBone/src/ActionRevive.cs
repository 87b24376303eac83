/*
 * A revive action with no work of its own. Enter runs the base entry and finishes at once, ending
 * the actor's command when an actor reference is set, or exiting the action otherwise.
 */
using UnityEngine;

public class ActionRevive : ActionBase {
    private ActorCanRevive m_ActorRef;

    public ActionRevive() : base() { }

    public override void Enter(object _Param = null) {
        base.Enter(_Param);
        OnFinishAction();
    }

    private void OnFinishAction() {
        if (m_ActorRef == null) {
            Exit(null);
        } else {
            m_ActorRef.EndCurCmd();
        }
    }
}
