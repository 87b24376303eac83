using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cmd;
using Net;

/// <summary>
/// Decides the end of a story level (Normal, Elite, Legend; the base of the other modes' win/lose
/// logics). The level is won when its last monster wave is killed or its trigger timeline ends, and
/// lost when every hero of the player dies or the time runs out. A win is reported to the main
/// server through CP_TOWER_RESULT with rank, time used, kill count and the heroes still alive; its
/// reply (Network_Received_Level_result) starts the reward: the experience bars, then the win
/// panel. The tutorial level (Experience) is ended by its guide, so it only loses here.
/// </summary>
public class LevelWinOrLoseLogic : iCombatLogic
{
    protected bool isreturnedinfo = false;

    private CombatData _combatData;
    // Heroes whose experience bar is still filling.
    private List<int> _expBarActors = new List<int>();

    public static LevelWinOrLoseLogic CreateLevelWinOrLoseLogic()
    {
        GameObject go = GameObject.Find("LevelWinOrLoseLogic");
        if (go == null)
            go = new GameObject("LevelWinOrLoseLogic");
        LevelWinOrLoseLogic logic = go.AddComponent<LevelWinOrLoseLogic>();
        return logic;
    }

    private CombatData combatData
    {
        get
        {
            if (_combatData == null)
                _combatData = Singleton<DataCenter>.Ins.m_CombatData;
            return _combatData;
        }
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                onOneActorDied(targetid);
                break;
            case CombatEvent.Level_Last_Monster_Die:
            case CombatEvent.Leave_Level:
                if (!combatData.isEnd && combatData.m_Mode != LevelMode.Experience)
                {
                    combatData.isEnd = true;
                    StartCoroutine(_StartWinCalc());
                }
                break;
            case CombatEvent.Exit_Level:
                // Retreat from the pause panel leaves the level as lost.
                if (data != null && (string)data == "Retreat" && !combatData.isEnd)
                {
                    combatData.isEnd = true;
                    _sendLevelFailed();
                }
                break;
            case CombatEvent.Level_Failed:
                combatData.isEnd = true;
                PlayerFailed();
                break;
            case CombatEvent.Network_Received_Level_result:
                isreturnedinfo = true;
                startReward();
                break;
            case CombatEvent.UI_Finish_Exp_Bar:
                _expBarActors.Remove(targetid);
                if (_expBarActors.Count == 0)
                {
                    CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Win_Panel, null);
                }
                break;
            case CombatEvent.Player_Quit_Scene:
                // The result panel closed (LevelMG.QuitLevel): once the scene has faded to black, back to the menu.
                Invoke("_commitQuit", 3f);
                break;
        }
        return false;
    }

    void _commitQuit()
    {
        if (Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LEVEL_STATE)
            LevelMG.Ins.CommitQuitLevel();
    }

    IEnumerator _StartWinCalc()
    {
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        // The end-of-fight slow time plays before the result is sent.
        string scaleDuration = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LastActorDieTimeScaleDuration").Value;
        yield return new WaitForSeconds(int.Parse(scaleDuration) * Time.timeScale);
        PlayerWon();
    }

    /// <summary>
    /// Only the death of the player's heroes matters: when none of them is left the level fails.
    /// </summary>
    protected void onOneActorDied(int actorId)
    {
        if (combatData.isEnd || !combatData.m_PlayerActorIds.Contains(actorId))
            return;
        foreach (ActorData data in combatData.m_CombatActorDatas.Values)
        {
            if (data._Mark.IsMajor() && !data._State.IsState(ActorStateType.Dead))
                return;
        }
        combatData.isEnd = true;
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        Invoke("_sendLevelFailed", 1);
    }

    void _sendLevelFailed()
    {
        SendEventToLogic(CombatEvent.Level_Failed, 0, null);
    }

    /// <summary>
    /// Stops every living actor, the AI and the scene triggers, so nothing changes between the end
    /// of the fight and the report.
    /// </summary>
    protected void _StopAllEvent()
    {
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0, null);
        foreach (ActorData data in combatData.m_CombatActorDatas.Values)
        {
            if (!data._State.IsState(ActorStateType.Dead))
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Stop_All_Action, data._Uid, null);
        }
        Singleton<AIMG>.Ins.EnableAI(false);
        CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Hide_INFO, null);
        SendEventToLogic(CombatEvent.Scene_Trigger_Stop, 0, null, null);
    }

    /// <summary>
    /// Rank from the time used against the level's TimeLimit: 30% or less gives 3 stars, under 60%
    /// gives 2, otherwise 1.
    /// </summary>
    protected void CalculRank()
    {
        int timeLimit = combatData.m_LevelConfig.TimeLimit;
        if (combatData.secondUsed <= timeLimit * 0.3f)
            combatData.rank = 3;
        else if (combatData.secondUsed < timeLimit * 0.6f)
            combatData.rank = 2;
        else
            combatData.rank = 1;
    }

    protected virtual void PlayerWon()
    {
        _StopAllEvent();
        SendEventToCombat(CombatEvent.Role_Controller_Disable, 0, null);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
        playerMoveToCalebrate();

        TowerResult_Request request = new TowerResult_Request();
        CalculRank();
        request.appraise = combatData.rank;
        request.passtime = combatData.secondUsed;
        request.num = combatData.killed;
        foreach (int actorUId in combatData.m_PlayerActorIds)
        {
            ActorData actor;
            if (combatData.m_CombatActorDatas.TryGetValue(actorUId, out actor) && !actor._State.IsState(ActorStateType.Dead))
                request.list.Add(actorUId);
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_TOWER_RESULT, request);

        combatData.isWon = true;
    }

    /// <summary>
    /// A lost story level is not reported: it stays unpassed, and the failed panel opens on the
    /// Level_Failed that goes to the combat side.
    /// </summary>
    protected void PlayerFailed()
    {
        _StopAllEvent();
        SendEventToCombat(CombatEvent.Level_Failed, 0, null);
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
        CalculRank();
        combatData.isWon = false;
        playFailureMusic();
    }

    /// <summary>
    /// After the server's result: each living hero shows its experience bar; when every bar has
    /// finished (UI_Finish_Exp_Bar) the win panel opens.
    /// </summary>
    protected void startReward()
    {
        _expBarActors.Clear();
        foreach (int actorUId in combatData.m_PlayerActorIds)
        {
            ActorData actor;
            if (combatData.m_CombatActorDatas.TryGetValue(actorUId, out actor) && !actor._State.IsState(ActorStateType.Dead))
                _expBarActors.Add(actorUId);
        }
        if (_expBarActors.Count == 0)
        {
            CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Win_Panel, null);
            return;
        }
        foreach (int actorUId in new List<int>(_expBarActors))
        {
            CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Exp_Bar, actorUId, null, null);
        }
    }

    protected void playFailureMusic()
    {
        string directory = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
        SoundManager.Ins.PlayAudio(directory + "/" + "sound_fail", false);
    }

    /// <summary>
    /// The living heroes walk back to their stand positions (Setting StandPos1, StandPos2, ...).
    /// </summary>
    protected void playerMoveToCalebrate()
    {
        int idx = 1;
        foreach (int actorUId in combatData.m_PlayerActorIds)
        {
            ActorData actor;
            if (!combatData.m_CombatActorDatas.TryGetValue(actorUId, out actor) || actor._State.IsState(ActorStateType.Dead))
                continue;
            SettingConfig setting = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("StandPos" + idx++);
            if (setting == null)
                break;
            string[] poss = setting.Value.Split(',');
            int x = 0, y = 0, z = 0;
            int.TryParse(poss[0], out x);
            if (poss.Length > 1) int.TryParse(poss[1], out y);
            if (poss.Length > 2) int.TryParse(poss[2], out z);
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, actorUId, new Vector3(x, y, z), null);
        }
    }
}
