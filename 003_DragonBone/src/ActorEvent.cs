/*
 * Base for combat objects: by default they refuse incoming events, returning false, and do nothing
 * per frame. Subclasses send events through ClientLogic.Ins.
 */
using UnityEngine;

public class ActorEvent
{
    public virtual bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        return false;
    }

    protected void SendEventToCombat(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        // When ClientLogic.Ins is null, the event is dropped and onfinish is never invoked.
        if (ClientLogic.Ins != null)
        {
            ClientLogic.Ins.SendEventToCombat(eventName, targetid, data, onfinish);
        }
    }

    public virtual void Update()
    {
    }
}
