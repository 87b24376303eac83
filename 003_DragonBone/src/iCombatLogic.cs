/*
 * Serves as the base component for client combat logic, sending events through ClientLogic to the
 * logic or combat side. Subclasses override OnRecvEvent, which otherwise ignores every event and
 * returns false.
 */
using UnityEngine;
using Cmd;

public class iCombatLogic : MonoBehaviour
{
    public void SendEventToLogic(CombatEvent eventName, int targetid = 0, object data = null, delEventFinished onfinish = null)
    {
        ClientLogic.Ins.SendEventToLogic(eventName, targetid, data, onfinish);
    }
    public virtual bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        return false;
    }

    public virtual void SendEventToCombat(CombatEvent eventName, int targetid = 0, object data = null, delEventFinished onfinish = null)
    {
        ClientLogic.Ins.SendEventToCombat(eventName, targetid, data, onfinish);
    }
}
