/*
 * Holds the state of one battle: level config and mode, actor data keyed by actor ID, player actor
 * IDs with the leader first, results, timers and rewards. isPvpCombat and setFirstSkillCD read
 * their values from the settings table, so that table must be loaded before either is called.
 */
using System.Collections.Generic;
using Cmd;

using System;

public class CombatData
{
    public LevelConfig m_LevelConfig;
    public LevelMode m_Mode;
    public Dictionary<int/*ActorId*/, ActorData> m_CombatActorDatas = new Dictionary<int, ActorData>(); // 战斗前客户端处理的展示数据
    public Dictionary<int/*ActorId*/, ActorBase> m_ActorMap = new Dictionary<int, ActorBase>();
    public List<int> m_PlayerActorIds = new List<int>();// 玩家的actorId, 队伍第一个英雄是领导
    public List<int> otherActorIds = new List<int>();

    public int m_CorpsLevel;
    public int m_CorpsExp;
    public int m_Energy;

    public int m_iHPWaveCountIncrease = 30;//每一波增加30%的基础血量。
    public int m_iAttackWaveCountIncrease = 10;//每一波增加10%的攻击力
    public int m_iDefenseWaveCountIncrease = 5;//每一波增加5%的防御

    public int secondUsed;

    public int killed; // 普通关卡为击杀数量，竞技场代表杀人数
    public bool isWon;
    public bool isEnd;
    public int rank;

    public List<RoomData> m_roomData = new List<RoomData>();

    //战斗倒计时
    public float TimeCountDownInSec;
    public int ScoreEarned;

    public int goblinEscaped;
    public int expBossChallange;
    public int ChallangScore;//挑战得分

    public List<int> tempids = new List<int>();
    public Dictionary<int, int> ArcadeBuffUsedDict = new Dictionary<int, int>();
    public List<ItemData_Response> rewardItem = new List<ItemData_Response>();

    /// <summary>
    /// Both slots start as null until they are assigned.
    /// </summary>
    public SkillCDData[] finalSkillCdData = new SkillCDData[2];
    public float FinalSkillPublicCD;

    public float preTimeScale = 1;

    public int GetLeaderID()
    {
        // Throws if no player actor has been added, since the leader is always at index 0.
        return m_PlayerActorIds[0];
    }

    public bool isPvpCombat()
    {
        int tLevelId = m_LevelConfig.ID;
        string PVPLevelIdStr = ConfigMG.Ins.m_SettingTable.GetConfigByKey("PVPLevelID").Value;
        // Example: "5001,5002" with level 5002 returns true. An empty entry, for instance from a
        // trailing comma, makes int.Parse throw.
        string[] PVPLevelIdArray = PVPLevelIdStr.Split(',');

        for (int i = 0; i < PVPLevelIdArray.Length; ++i)
        {
            if (tLevelId == int.Parse(PVPLevelIdArray[i]))
            {
                return true;
            }
        }

        return false;
    }

    public bool isSpecialSkillCDStart()
    {
        // True only for Arena and Challenge modes.
        bool inStart = false;
        switch (m_Mode)
        {
            case LevelMode.Arena:
                inStart = true;
                break;
            case LevelMode.Challenge:
                inStart = true;
                break;
            default:
                inStart = false;
                break;
        }
        return inStart;
    }

    public void setFirstSkillCD()
    {
        string tSkillCd = ConfigMG.Ins.m_SettingTable.GetConfigByKey("PVPSkillDelay").Value;
        float tFloatSkillCd = float.Parse(tSkillCd);

        // Every skill CD entry of every actor in m_CombatActorDatas is set to the same configured
        // value; m_ActorMap is not touched.
        foreach (KeyValuePair<int, ActorData> tCombatActorData in m_CombatActorDatas)
        {
            foreach (SkillCDData tSkillCD in tCombatActorData.Value._SkillCDList)
            {
                tSkillCD.SkillCDCount = tFloatSkillCd;
            }
           
        }

    }
}
