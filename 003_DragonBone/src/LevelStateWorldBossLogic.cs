/*
 * World boss level logic that feeds a queue of the player's heroes into the fight. Start builds
 * m_ActorList from the full hero list, ordered by level from highest to lowest. On
 * Player_Enter_Room, ids already in m_PlayerActorIds are taken off the queue, the monster grade is
 * set from the boss level, and the timer starts unless BlackSceneEffect exists. Creating a Type 1
 * actor copies the boss's current and default HP into its data. When a Major actor dies, the hero
 * at the head of the queue is spawned left of the camera. Its new actor id replaces the dead one
 * in m_PlayerActorIds, the entry is dequeued, and the UI is asked to refresh the role controller.
 * Other events go to LevelStatLogic.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LevelStateWorldBossLogic : LevelStatLogic
{
    //--instance
    public static LevelStateWorldBossLogic CreateLevelStateWorldBossLogic()
    {
        GameObject lslobject = GameObject.Find("LevelStateWorldBossLogic");
        if (lslobject == null)
        {
            lslobject = new GameObject("LevelStateWorldBossLogic");
        }
        LevelStateWorldBossLogic logic = lslobject.AddComponent<LevelStateWorldBossLogic>();

        return logic;
    }

    /// <summary>
    /// Hero tids still waiting to enter, in spawn order; index 0 comes next.
    /// </summary>
    List<int> m_ActorList = new List<int>();

    // Use this for initialization
    void Start()
    {
        List<Cmd.Hero_Response> heroResponseList = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list;
        foreach (var herores in heroResponseList)
        {

            int i = 0;
            for (; i < m_ActorList.Count; i++)
            { 
                // This is an insertion sort by level, highest first. Levels arriving as 10, 30, 20
                // give [10], then [30,10] (30 beats 10 at index 0), then [30,20,10]. A hero with
                // an equal level goes after the existing ones.
                if(herores.herolv > Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_ActorList[i]]._Level)
                {
                    break;
                }
            }
            
            if(i < m_ActorList.Count)
            {
                m_ActorList.Insert(i, herores.herotid);
            }
            else
            {
                m_ActorList.Add(herores.herotid);
            }
            
        }
    }


    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Player_Enter_Room:
                if (Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo != null)
                {
                    LevelMG.Ins.MonsterGrade = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.currentlv;
                }
                
                if (GameObject.Find("BlackSceneEffect") == null)
                {
                    _isTimeUpdate = true;
                }

                foreach (int actorId in Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds)
                {
                    // List.Remove drops the first matching entry, if any, for each id already on
                    // the field.
                    m_ActorList.Remove(actorId);
                }

                break;

            case CombatEvent.Actor_Create:
                {
                    int actorconfigID = (int)data;
                    ActorCommonConfig actorinfo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorconfigID);
                    // The boss info is read below without a null check, so it must be loaded
                    // before a Type 1 actor is created.
                    if(actorinfo.Type != 1)
                    {
                        // 如果该Actor非BOSS类型 （怪物不能有！BOSS性质；怪物只能是a & 英雄只能是b），不对其操作
                        return false;
                    }

                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetid]._HP = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.currenthp;
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetid]._MaxHP = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.defaulthp;
                }
                break;
            case CombatEvent.Actor_Action_Die:
                {
                    ActorData thisActor = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[targetid];
                    // Only deaths of actors marked Major bring in a replacement. Other deaths end
                    // here, and no kill is counted because nothing is forwarded.
                    if (!thisActor._Mark.IsMajor())
                        break;

                    // With the queue empty, a Major death just returns and no hero is spawned.
                    if (m_ActorList.Count <= 0)
                        return false;

                    int actorId = m_ActorList[0];

                    List<Cmd.Hero_Response> heroResponses = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list;
                    Cmd.Hero_Response heroRes = null;
                    foreach (var item in heroResponses)
                    {
                        if (item.herotid == actorId)
                        {
                            heroRes = item;
                            break;
                        }
                    }

                    RoleData roledata = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[actorId];

                    Vector3 bornPosition = Camera.main.transform.position;
                    // The replacement appears 580 units left of the main camera's x, at the
                    // camera's y and z.
                    bornPosition.x -= 580f;

                    int CreatActorId = ClientLogic.Ins._actorLogic.CreateActor(m_ActorList[0], new CombatEventData(bornPosition, roledata), ActorType.Major);

                    // Every slot holding the dead actor's id is given the new id, so later lookups
                    // through m_PlayerActorIds reach the replacement.
                    for (int i = 0; i < Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Count; i++)
                    {
                        if (Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[i] == targetid) 
                        {
                            Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[i] = CreatActorId;
                        }
                    }

                    // The hero is dequeued only after CreateActor has returned, so the same tid
                    // isn't spawned twice.
                    m_ActorList.RemoveAt(0);

                    CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Refresh_Role_Controller);
                }
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }           
}
