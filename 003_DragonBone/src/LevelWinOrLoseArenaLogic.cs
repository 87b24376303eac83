/*
 * Arena win/lose logic. Entering a room turns on auto mode and resets ArenaMG's time count.
 * Deaths, Leave_Level and Level_Last_Monster_Die are consumed, and other events go to
 * LevelWinOrLoseLogic. Start loads the arena battle time from the settings table into the shared
 * TimeCountDownInSec. From then on, a once-per-second tick counts it down only while
 * ArenaMG.IsStartUpdateLimitTime is set, and calls ArenaMG.ArenaTimeup when it reaches zero.
 */
using UnityEngine;

public class LevelWinOrLoseArenaLogic : LevelWinOrLoseLogic
{
    private CombatData combatData;

    //--instance
    public static LevelWinOrLoseArenaLogic CreateLevelStateWorldArenaLogic()
    {
        GameObject lslobject = GameObject.Find("LevelWinOrLoseArenaLogic");
        if (lslobject == null)
        {
            lslobject = new GameObject("LevelWinOrLoseArenaLogic");
        }
        LevelWinOrLoseArenaLogic logic = lslobject.AddComponent<LevelWinOrLoseArenaLogic>();

        return logic;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (null == combatData)
        {
            combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                {
                    // Consumed so the base win/lose handling doesn't react to individual deaths in
                    // the arena.
                    break;
                }
            case CombatEvent.Player_Enter_Room:// 这个事件发生在进入场景非常早的时间点
                {
                    Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = true;
                    Singleton<ArenaMG>.Ins.ResetArenaTimeCount();
                    break;
                }
            case CombatEvent.Leave_Level:// 离开当前关卡（由玩家主动(如点击击中按钮)或被动来由动（如副本通关）触发）
                break;
            case CombatEvent.Level_Last_Monster_Die:// 怪物全死，最后一只怪物死亡时调用
                {
                    // 目前竞技场不存在“通关”的情况，只存在“挑战成功”的情况，英雄全灭时，失败面板被无条件触发
                    break;
                }
            default: base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }
    
    void Start()
    {
        // The ArenaBattleTime setting must be integer text, or int.Parse throws.
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ArenaBattleTime").Value);
        // The first tick comes 1 s after Start, then every 1 s; while the flag is off, ticks
        // return at once.
        InvokeRepeating("UpdateLevelTimeCountdown", 1, 1);
    }

    private void UpdateLevelTimeCountdown()
    {
        if (!Singleton<ArenaMG>.Ins.IsStartUpdateLimitTime)
        {
            return;
        }
        --Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec;

        // From 3 with the flag set, three ticks give 2, 1, 0, and the third calls ArenaTimeup. The
        // clamp to 0 keeps a negative start from being shown below zero.
        if(Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec <= 0f)
        {
            // Clearing the flag first stops further decrements, so ArenaTimeup runs once unless
            // ArenaMG sets the flag again.
            Singleton<ArenaMG>.Ins.IsStartUpdateLimitTime = false;
            Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = 0f;
            Singleton<ArenaMG>.Ins.ArenaTimeup();
        }
    }
}
