using UnityEngine;

/// <summary>
/// Decides the end of a world boss fight: the boss dies, the time runs out, every hero (reserves
/// included) is dead, or the player retreats. The damage done to the boss is then reported through
/// WorldBossMG (CP_RESULT_WORLDBOSS), whose reply opens the result panel; the level is finished
/// (LevelMG's FinishOneLevel) at once, and the panel's tap leaves it.
/// </summary>
public class LevelWinOrLoseWorldBossLogic : LevelWinOrLoseLogic
{
    private CombatData combatData;
    private int m_BossUid = -1;
    private bool m_Reported = false;

    public static LevelWinOrLoseWorldBossLogic CreateLevelWinOrLoseWorldBossLogic()
    {
        GameObject go = GameObject.Find("LevelWinOrLoseWorldBossLogic");
        if (go == null)
            go = new GameObject("LevelWinOrLoseWorldBossLogic");
        LevelWinOrLoseWorldBossLogic logic = go.AddComponent<LevelWinOrLoseWorldBossLogic>();
        return logic;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (combatData == null)
        {
            combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            case CombatEvent.Actor_Create:
                // The boss is the actor of common-config Type 1, as LevelStateWorldBossLogic sees it.
                ActorCommonConfig actorinfo = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey((int)data);
                if (actorinfo != null && actorinfo.Type == 1)
                    m_BossUid = targetid;
                break;
            case CombatEvent.Actor_Action_Die:
                if (targetid == m_BossUid)
                {
                    combatData.isWon = true;
                    _EndFight();
                }
                else if (combatData.m_PlayerActorIds.Contains(targetid))
                {
                    // A reserve hero may take the dead one's place, so the check waits for it.
                    Invoke("_CheckAllHeroesDead", 1);
                }
                break;
            case CombatEvent.Exit_Level:
            case CombatEvent.Level_Failed:
                _EndFight();
                break;
            case CombatEvent.Leave_Level:
            case CombatEvent.Level_Last_Monster_Die:
            case CombatEvent.Player_Quit_Scene:
                break;
            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }

    void _CheckAllHeroesDead()
    {
        foreach (ActorData actor in combatData.m_CombatActorDatas.Values)
        {
            if (actor._Mark.IsMajor() && !actor._State.IsState(ActorStateType.Dead))
                return;
        }
        _EndFight();
    }

    void _EndFight()
    {
        if (m_Reported)
            return;
        m_Reported = true;
        combatData.isEnd = true;
        _StopAllEvent();
        SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;

        int damage = 0;
        ActorData boss;
        if (combatData.m_CombatActorDatas.TryGetValue(m_BossUid, out boss))
        {
            damage = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.currenthp - (boss._HP > 0 ? boss._HP : 0);
        }
        // The result panel counts up to this damage.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_iHurtValue = damage;
        Singleton<WorldBossMG>.Ins.QueryWorldBossResult(damage);
        LevelMG.Ins.SwitchToLevelState(LevelState.FinishOneLevel);
    }
}
