/*
 * World-boss-aware level stats for Arcade. Entering a room sets LevelMG's monster grade from the
 * loaded world boss level, and starts the timer unless BlackSceneEffect is present. Creating a
 * Type 1 actor copies the boss's current and default HP into its combat data. Deaths are ignored,
 * and all other events go to LevelStatLogic for timer handling.
 */
using System;
using UnityEngine;

public class LevelStateArcadeLogic : LevelStatLogic
{
    //--instance
    public static LevelStateArcadeLogic CreateLevelStateArcadeLogic()
    {
        GameObject lslobject = GameObject.Find("LevelStateArcadeLogic");
        if (lslobject == null)
        {
            lslobject = new GameObject("LevelStateArcadeLogic");
        }
        LevelStateArcadeLogic logic = lslobject.AddComponent<LevelStateArcadeLogic>();

        return logic;
    }

	// Use this for initialization
	void Start () 
    {
	
	}

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Player_Enter_Room:
                if (Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo != null)
                {
                    // The monster grade is only changed when boss info exists; otherwise LevelMG
                    // keeps its current grade.
                    LevelMG.Ins.MonsterGrade = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.currentlv;
                }
                
                if (GameObject.Find("BlackSceneEffect") == null)
                {
                    _isTimeUpdate = true;
                }
                break;

            case CombatEvent.Actor_Create:
                {
                    // data must be the new actor's config id as a boxed int; targetid is its
                    // combat actor id.
                    int actorconfigID = (int)data;
                    ActorCommonConfig actorinfo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorconfigID);
                    if(actorinfo.Type != 1)
                    {
                        // 如果该Actor非BOSS类型 （怪物不能有！BOSS性质；怪物只能是a & 英雄只能是b），不对其操作
                        return false;
                    }

                    // Skipped when no boss info is loaded. Assumes the actor is already in m_CombatActorDatas;
                    // if it is missing this throws. Current HP comes from the boss info, so damage
                    // from earlier fights carries over.
                    if (Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo == null)
                    {
                        break;
                    }
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetid]._HP = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.currenthp;
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetid]._MaxHP = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.defaulthp;
                }
                break;
            case CombatEvent.Actor_Action_Die:
                // Deaths are consumed here, so the base class counts no kills in this mode.
                break;
            default:
                // _combatData isn't set in this override; it relies on base Awake or on the base
                // OnRecvEvent reached here.
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }           
}
