/*
 * Counts goblin-level results from combat events. A death event whose data is the boxed int 0 adds
 * to goblinEscaped, and any other value adds to killed unless the actor is a player actor. Every
 * other event goes to LevelStatLogic, which runs the seconds timer.
 */
using System;
using UnityEngine;

public class LevelStatGoblinLogic : LevelStatLogic
{
    //--instance
    public static LevelStatGoblinLogic CreateLevelStatGoblinLogic()
    {
        // An existing object with this name is reused, but AddComponent still runs, so each call
        // adds one more component to it.
        GameObject lslobject = GameObject.Find("LevelStatGoblinLogic");
        if (lslobject == null)
        {
            lslobject = new GameObject("LevelStatGoblinLogic");
        }
        LevelStatGoblinLogic logic = lslobject.AddComponent<LevelStatGoblinLogic>();

        return logic;
    }
    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if(null == _combatData)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }

        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
            {
                // data must be a boxed int, or the cast throws; 0 marks an escape rather than a
                // kill.
                if ((int)data == 0)
                {
                    _combatData.goblinEscaped++;
                }
                else{
                    int actorid = targetid;
                    if (!Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(actorid))
                    {
                        Singleton<DataCenter>.Ins.m_CombatData.killed++;
                    }
                }
                break;
            }
            default:
                // Deaths are handled above and not forwarded, so the base kill rule (including the
                // Arcade Type check) never runs here.
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }     
}
