/*
 * Base action that marks itself as running on Enter and stopped on Exit; it ignores combat events
 * and has no per-frame work.
 */
using UnityEngine;

public class ActionBase : ActorEvent {
    protected bool      m_bRunAction;

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        return false;
    }

    public virtual void Enter(object _Paaram = null)
    {
        this.m_bRunAction = true;
    }
    public virtual void Exit(object _Paaram = null)
    {
        this.m_bRunAction = false;
    }

    public override void Update()
    {
    }
}
