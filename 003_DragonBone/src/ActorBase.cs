/*
 * Actor holding a uid and a reference to its ActorData; it ignores combat events and does nothing
 * per frame.
 */
using UnityEngine;

public class ActorBase : ActorEvent
{
    public int _iUID { get; set; }
    public ActorData _ActorDataRef { get; set; }

    public override void Update()
    {
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        return false;
    }
}
