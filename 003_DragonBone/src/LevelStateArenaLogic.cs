/*
 * Arena level listener that hands actor deaths and the next-combat signal to ArenaMG. No event is
 * sent on to LevelStatLogic, so the base seconds timer is never started by events and no kills are
 * counted.
 */
using UnityEngine;

public class LevelStateArenaLogic : LevelStatLogic
{
    //--instance
    public static LevelStateArenaLogic CreateLevelStatArenaLogic()
    {
        GameObject lslobject = GameObject.Find("LevelStateArenaLogic");
        if (lslobject == null)
        {
            lslobject = new GameObject("LevelStateArenaLogic");
        }
        LevelStateArenaLogic logic = lslobject.AddComponent<LevelStateArenaLogic>();

        return logic;
    }


    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    { 
        if (null == _combatData)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
                case CombatEvent.Player_Enter_Room:// 这个事件发生在进入场景非常早的时间点
                // Consumed with no action. This keeps the base class from starting the seconds
                // timer in the arena.
                break;
            case CombatEvent.Actor_Action_Die:
                {
                    Singleton<ArenaMG>.Ins.OnActorDie(targetid);              
                    break;
                }
            case CombatEvent.Level_Arena_Start_Next_Combat:
                {
                    Singleton<ArenaMG>.Ins.OnStartNextCombat();
                    break;
                }
        }
        return false;
    }           
}
