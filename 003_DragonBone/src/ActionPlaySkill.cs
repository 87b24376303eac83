/*
 * Plays a named skill animation on an actor and ends the actor's current command when the
 * animation reports completion. If the actor is no longer alive on entry, the command ends at once
 * and no animation is sent.
 */
using UnityEngine;

using Cmd;
public class ActionPlaySkill : ActionBase {
    private ActorCanSkill m_ActorRef;

    public ActionPlaySkill() : base() { }

    public override void Enter(object _Param = null) {
        CombatEventData _Data = (CombatEventData)_Param;
        m_ActorRef = (ActorCanSkill)_Data.m_FirstObject;
        string _AnimationName = (string)_Data.m_SecondObject;

        if (!IsTargetAlive()) {
            return;
        }
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, _AnimationName, OnFinishAction);
    }

    public override void Exit(object _Paaram = null) {
        base.Exit(null);
    }

    private void OnFinishAction() {
        if (m_ActorRef == null) {
            Exit(null);
        } else {
            m_ActorRef.EndCurCmd();
        }
    }

    /// <summary>
    /// Checks the acting actor's own UID. On false it has already ended the command, so callers
    /// must return without doing more.
    /// </summary>
    protected bool IsTargetAlive() {
        if (!ActorUtility.IsActorAlive(m_ActorRef._iUID)) {
            OnFinishAction();
            return false;
        }
        return true;
    }
}
