/*
 * Creates, tracks and drives every combat actor. ActorLogic keeps one creator per ActorType, and
 * its actor map is the same dictionary object as DataCenter's m_CombatData.m_ActorMap, so actors
 * registered through NewActor are visible wherever that map is read. CreateActorLogic runs Init
 * right after AddComponent so that the map and the creators exist before the first Update. Each
 * frame every actor's Update runs over a snapshot copy of the map, and OnRecvEvent forwards
 * per-actor events to the targeted ActorBase, fans a death out to all actors and clears a
 * destroyed actor out of the map and the AI manager.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 角色逻辑
/// </summary>
public class ActorLogic : iCombatLogic
{
    #region 初始化

    #region 创建logic实例
    /// <summary>
    /// 创建Actor逻辑实例
    /// </summary>
    /// <returns></returns>
    static public ActorLogic CreateActorLogic()
    {
        // Reuses an existing GameObject named "ActorLogic" if there is one, otherwise creates it.
        GameObject gameObj = GameObject.Find("ActorLogic");
        if (null == gameObj)
        {
            gameObj = new GameObject("ActorLogic");
        }

        ActorLogic logic = gameObj.AddComponent<ActorLogic>();
        logic.Init();

        return logic;
    }
    #endregion

    /// <summary>
    /// Actor的生成器集合
    /// </summary>
    protected Dictionary<ActorType, ActorCreator> m_CreatorMap = new Dictionary<ActorType, ActorCreator>();
    /// <summary>
    /// 生成一个actor
    /// </summary>
    /// <param name="_iID"></param>
    /// <param name="_Data"></param>
    public int CreateActor(int _iID, object _Data, ActorType _ActorType)
    {
        // The ActorType picks the creator; types without one registered in Init are not handled.
        return m_CreatorMap[_ActorType].Create(_iID, _Data);
    }

    /// <summary>
    /// 生成一个monster
    /// </summary>
    /// <param name="_iID"></param>
    public int CreateMonster(int _iID, Vector3 vPos, int iLevel, int _AddBuff, int iWave, int iTeam = 0)
    {
        // A level of 0 means the current level's monster grade.
        if (iLevel == 0)
        {
            iLevel = LevelMG.Ins.MonsterGrade;
        }

        if (iWave == 0)
        {
            // Wave 0 spawns a normal combat NPC, and the fourth payload slot carries the team; any
            // other wave uses the infinite-mode creator, which receives the wave there instead and
            // never sees iTeam.
            CombatEventData data = new CombatEventData(vPos, iLevel, _AddBuff, iTeam);
            return m_CreatorMap[ActorType.NPC_For_Combat].Create(_iID, data);
        }
        else
        {
            CombatEventData data = new CombatEventData(vPos, iLevel, _AddBuff, iWave);
            return m_CreatorMap[ActorType.NPC_For_Infinite].Create(_iID, data);
        }
    }

    /// <summary>
    /// 新的角色
    /// </summary>
    /// <param name="_iUID"></param>
    /// <param name="_Actor"></param>
    public void NewActor(int _iUID, ActorBase _Actor)
    {
        // Dictionary.Add rejects a uid that is already present, so each actor uid can be
        // registered only once.
        m_ActorMap.Add(_iUID, _Actor);
    }

    #endregion

    #region Actor逻辑管理
    /// <summary>
    /// 保存生成的数据
    /// </summary>
    protected Dictionary<int, ActorBase> m_ActorMap;
    /// <summary>
    /// The snapshot is rebuilt before each pass over the actors, so an actor's own handlers can add
    /// or remove map entries without breaking the loop.
    /// </summary>
    protected Dictionary<int, ActorBase> m_ActorMapClone;

    /// <summary>
    /// 定时器
    /// </summary>
    private void Update()
    {
        m_ActorMapClone = new Dictionary<int, ActorBase>(m_ActorMap);
        foreach (KeyValuePair<int, ActorBase> pair in m_ActorMapClone)
        {
            pair.Value.Update();
        }
    }

    /// <summary>
    /// 逻辑接口
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="targetid"></param>
    /// <param name="data"></param>
    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        // Returns true for uid 0 or a uid not in the map, and false once the event has been
        // handled or ignored by the switch.
        if (targetid == 0)
            return true;

        if (!m_ActorMap.ContainsKey(targetid))
            return true;

        switch (eventName)
        {
            case CombatEvent.Actor_Destroy:
                ActorDestroy(targetid);
                break;
            //除去NPC类型的事件，其余都是同一个Actor接受的事件，因此归类为一处理
            case CombatEvent.Actor_Action_Die:              //逻辑事件,包括状态切换
            case CombatEvent.SceneBuff_Actor_Action_Die:    //场景BUFF矩形切换事件
                DieActor(eventName, targetid, data, onfinish);
                break;
            case CombatEvent.Actor_Action_Stop_All_Action:  //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Idle:             //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_BeHit:            //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Select:           //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Move_To_Pos:      //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Move_To_Pos_InTime://逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Trace_Target:     //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Impact:           //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Query_Attack_Target: //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Chase_Target:     //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Prepare_Skill:    //逻辑事件,玩家客户端,技能吟唱前触发
            case CombatEvent.Actor_Action_Play_Skill:       //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Jump_To_Pos:      //逻辑事件,包括状态切换
            case CombatEvent.Actor_Action_Revive:           //逻辑事件,包括状态切换
            case CombatEvent.Actor_Attach_Buff:            //逻辑事件,包括状态切换
            case CombatEvent.Actor_Detach_Buff:             //逻辑事件,包括状态切换
                // Every other action event goes straight to that actor's own handler.
                m_ActorMap[targetid].OnRecvEvent(eventName, targetid, data, onfinish);
                break;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // Shares the dictionary from combat data rather than copying it, so both sides see the
        // same entries.
        m_ActorMap = Singleton<DataCenter>.Ins.m_CombatData.m_ActorMap;

        m_CreatorMap.Add(ActorType.Major, new MajorCreator());
        m_CreatorMap.Add(ActorType.Other_Player, new PlayerCreator());
        m_CreatorMap.Add(ActorType.NPC_For_Film, new NPCForFilmCreator());
        m_CreatorMap.Add(ActorType.NPC_For_Combat, new NPCForBattleCreator());
        m_CreatorMap.Add(ActorType.NPC_For_Infinite, new NPCForInfiniteCreator());
        m_CreatorMap.Add(ActorType.NPC_For_SceneBuff, new NPCForSceneBuffCreator());
    }

    /// <summary>
    /// 清理死亡的ActorProperty
    /// </summary>
    protected void DieActor(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        // The dying actor always receives Actor_Action_Die, even when the incoming event was the
        // scene-buff variant. Every other actor gets Actor_Action_Clear_Die_Actor with the dead
        // uid as its data.
        m_ActorMapClone = new Dictionary<int, ActorBase>(m_ActorMap);
        foreach (KeyValuePair<int, ActorBase> pair in m_ActorMapClone)
        {
            if (targetid == pair.Key)
            {
                m_ActorMapClone[pair.Key].OnRecvEvent(CombatEvent.Actor_Action_Die, targetid, data, onfinish);
            }
            else
            {
                m_ActorMapClone[pair.Key].OnRecvEvent(CombatEvent.Actor_Action_Clear_Die_Actor, 0, targetid);
            }
        }
    }

    /// <summary>
    /// 角色移除后的处理
    /// </summary>
    /// <param name="iID"></param>
    protected void ActorDestroy(int iID)
    {
        // Removal from the map and the AI manager happens before Actor_Destroy is sent to the
        // combat layer.
        m_ActorMap.Remove(iID);
        Singleton<AIMG>.Ins.RemoveActorAI(iID);

        SendEventToCombat(CombatEvent.Actor_Destroy, iID, 0);
    }
    #endregion
}
