/*
 * Decides how an expedition battle ends and reports the outcome to the main server. OnRecvEvent is
 * the entry point: on each actor death it reads the running result kept by YuanzhengMG. A Win
 * calls PlayerWon, while a Lose sends Level_Failed back through the logic, whose handler runs
 * PlayerFailed and then setCombatLose. Both outcome paths freeze every living actor, the AI and
 * the UI, score a rank from the seconds used, and gather the surviving player actors and each
 * team's HP into a TowerResult_Request. They then record isWon on the shared CombatData, and any
 * event not handled here goes to the base class.
 */
using UnityEngine;
using System;
using Cmd;
using Net;

public class LevelWinOrLoseYuanzhengLogic : LevelWinOrLoseLogic
{
    /// <summary>
    /// Fetched from DataCenter on the first received event. CalculRank, PlayerFailed, PlayerWon and
    /// onOneActorDied use it without that check, so they rely on OnRecvEvent having run at least
    /// once.
    /// </summary>
    CombatData combatData;

    //创建
    public static LevelWinOrLoseYuanzhengLogic CreateLevelStateWorldYuanzhengLogic()
    {
        // Reuses an object with this name if one exists. A new component is added on every call,
        // so calling this twice puts two components on the same object.
        GameObject logicObject = GameObject.Find("LevelWinOrLoseYuanzhengLogic");
        if (logicObject == null) {
            logicObject = new GameObject("LevelWinOrLoseYuanzhengLogic");
        }
        LevelWinOrLoseYuanzhengLogic logic = logicObject.AddComponent<LevelWinOrLoseYuanzhengLogic>();
        return logic;
    }

    /// <summary>
    /// Returns false in every case, whether the event was handled here or passed to the base class.
    /// </summary>
    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (combatData == null) {
            combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch(eventName) {
            case CombatEvent.Actor_Action_Die:
                // While the manager's result is still None, neither branch runs and the battle
                // goes on.
                if (Singleton<YuanzhengMG>.Ins.currentBattleResult() == COMBATRESULT.Lose)
                {
                    combatData.isEnd = true;
                    // Routed back through the logic event path so that the Level_Failed case below
                    // does the loss handling.
                    SendEventToLogic(CombatEvent.Level_Failed, targetid, null, null);
                }
                else if (Singleton<YuanzhengMG>.Ins.currentBattleResult() == COMBATRESULT.Win)
                {
                    combatData.isEnd = true;
                    PlayerWon();
                }
                break;
            case CombatEvent.Player_Enter_Room:
                Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
                break;
            case CombatEvent.Leave_Level:
                break;
            case CombatEvent.Level_Failed:
                //失败
                Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = 0;
                PlayerFailed();
                // Runs after PlayerFailed so the manager's result becomes Lose and Level_Failed is
                // broadcast to combat listeners.
                setCombatLose();
                break;
            case CombatEvent.Level_Last_Monster_Die:
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }

    void Start() {
        // The countdown starts from the "ArenaBattleTime" setting. int.Parse throws if that value
        // is not an integer string.
        DataCenter.Ins.m_CombatData.TimeCountDownInSec = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ArenaBattleTime").Value);
    }

    void _sendLevelFailed()
    {
        // Called by name through Invoke in onOneActorDied.
        SendEventToLogic(CombatEvent.Level_Failed, 0, null);
    }

    /// <summary>
    /// Freezes the battle by disabling role controllers and sending stop-all to each actor that is
    /// not dead. It also turns AI off, hides the info UI and stops scene triggers.
    /// </summary>
    protected void _StopAllEvent()
    {
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0, null);

        //停止所有角色的所有行为
        foreach (ActorData data in DataCenter.Ins.m_CombatData.m_CombatActorDatas.Values) {
            if (!data._State.IsState(ActorStateType.Dead))
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Stop_All_Action, data._Uid);
        }
        Singleton<AIMG>.Ins.EnableAI(false);
        CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Hide_INFO);
        SendEventToLogic(CombatEvent.Scene_Trigger_Stop, 0, null, null);
    }

    protected void CalculRank()
    {
        LevelConfig config = DataCenter.Ins.m_CombatData.m_LevelConfig;
        int tipMas = config.TimeLimit;

        // Rank comes from the seconds used against the level's TimeLimit. With a limit of 100, 30
        // seconds or less gives 3 and 31 to 59 gives 2. Exactly 60 or more gives 1, because the
        // first bound is inclusive and the second is exclusive.
        if (combatData.secondUsed <= tipMas * 0.3f)
            combatData.rank = 3;
        else if (combatData.secondUsed < tipMas * 0.6f)
            combatData.rank = 2;
        else 
            combatData.rank = 1;
    }

    /// <summary>
    /// On a loss, Level_Failed is also sent to combat and auto mode is switched off. The win path
    /// does neither.
    /// </summary>
    protected void PlayerFailed()
    {
        _StopAllEvent();
        SendEventToCombat(CombatEvent.Level_Failed, 0, null);
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0, null);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
        TowerResult_Request request = new TowerResult_Request();
        CalculRank();
        request.appraise = combatData.rank;
        request.passtime = combatData.secondUsed;
        request.num = combatData.killed;
		// Lists the uids of player actors still alive. The dictionary index throws
		// KeyNotFoundException if a player uid has no entry.
		foreach (int actorUId in combatData.m_PlayerActorIds)
        {
			ActorData actor = combatData.m_CombatActorDatas[actorUId];
			if (!actor._State.IsState(ActorStateType.Dead)) {
				request.list.Add(actorUId);
			}
		}

        //远征失败结算===============
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Yuanzheng)
        {
            var expedition_result = new Tower_Expedition_Result();
            expedition_result.toweridx = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID;
            expedition_result.win = false;
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.choosedRole)
            {
                // Enemy roles with no combat actor are skipped. The reported hero_id is the combat
                // key with 9000 subtracted.
                if (!DataCenter.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(roleData._ConfigId)) continue;
                var hero_state = new HeroHPInfo();
                hero_state.hero_id = roleData._ConfigId - 9000;
                hero_state.hero_hp = DataCenter.Ins.m_CombatData.m_CombatActorDatas[roleData._ConfigId]._HP;
                expedition_result.enemy_hero.Add(hero_state);
            }
            // Own heroes are not checked for presence, so a chosen role missing from the combat
            // actors throws here.
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole)
            {
                var hero_state = new HeroHPInfo();
                hero_state.hero_id = roleData._ConfigId;
                hero_state.hero_hp = DataCenter.Ins.m_CombatData.m_CombatActorDatas[roleData._ConfigId]._HP;
                expedition_result.my_hero.Add(hero_state);
            }
            request.expedition_result = expedition_result;
        }

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TOWER_RESULT, request);

        // isWon is set only after the request has been handed to the network manager.
        combatData.isWon = false;
    }

    /// <summary>
    /// Differs from PlayerFailed in three ways: it sends no Level_Failed and keeps auto mode. It
    /// also takes the enemy list from the keys of m_ChallengePlayer.m_RoleDatas without a presence
    /// check.
    /// </summary>
    protected virtual void PlayerWon()
    {
        _StopAllEvent();
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0, null);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        TowerResult_Request request = new TowerResult_Request();
        CalculRank();
        request.appraise = combatData.rank;
        request.passtime = combatData.secondUsed;
        request.num = combatData.killed;
        foreach (int actorUId in combatData.m_PlayerActorIds)
        {
            ActorData actor = combatData.m_CombatActorDatas[actorUId];
            if (!actor._State.IsState(ActorStateType.Dead))
            {
                request.list.Add(actorUId);
            }
        }

        //远征胜利结算===============
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Yuanzheng)
        {
            var expedition_result = new Tower_Expedition_Result();
            expedition_result.toweridx = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID;
            expedition_result.win = true;
            foreach (int key in Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.m_RoleDatas.Keys)
            {
                var hero_state = new HeroHPInfo();
                hero_state.hero_id = key - 9000;
                hero_state.hero_hp = DataCenter.Ins.m_CombatData.m_CombatActorDatas[key]._HP;
                expedition_result.enemy_hero.Add(hero_state);
            }
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole)
            {
                var hero_state = new HeroHPInfo();
                hero_state.hero_id = roleData._ConfigId;
                hero_state.hero_hp = DataCenter.Ins.m_CombatData.m_CombatActorDatas[roleData._ConfigId]._HP;
                expedition_result.my_hero.Add(hero_state);
            }
            request.expedition_result = expedition_result;
        }

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TOWER_RESULT, request);

        combatData.isWon = true;
    }

    /// <summary>
    /// Only deaths of player actors are considered. The loop returns as soon as any actor marked
    /// major is still alive, so reaching the end means every major actor is dead. The combat then
    /// ends, and Level_Failed follows one second later through Invoke.
    /// </summary>
    protected void onOneActorDied(int actorId)
    {
        //只有pc人员全死亡，才失败
        if (!combatData.m_PlayerActorIds.Contains(actorId))
            return;
        bool isWin = true;
        foreach (ActorData data in combatData.m_CombatActorDatas.Values)
        {
            if (data._Mark.IsMajor() && !data._State.IsState(ActorStateType.Dead))
            {
                isWin = false;
                return;
            }
        }

        if (isWin)
        {
            combatData.isEnd = true;
            SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
            base.Invoke("_sendLevelFailed", 1);
        }
    }

    void setCombatLose()
    {
        Singleton<YuanzhengMG>.Ins.setCombatLose();
        CombatSystem.Ins.BroadcastEvent(CombatEvent.Level_Failed);
    }

    /// <summary>
    /// Each call takes one second off the countdown, but only while ArenaMG's flag is set. At zero
    /// it clears the flag, pins the count to 0 and runs the same loss steps as the Level_Failed
    /// case.
    /// </summary>
    private void UpdateLevelTimeCountdown()
    {
        if (!Singleton<ArenaMG>.Ins.IsStartUpdateLimitTime)
        {
            return;
        }
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec--;
        if (Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec <= 0)
        {
            Singleton<ArenaMG>.Ins.IsStartUpdateLimitTime = false;
            Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = 0;
            PlayerFailed();
            setCombatLose();
            return;
        }
    }
}
