using System;
using System.Collections.Generic;

/// <summary>
/// Story level progress: one LevelInfo for every row of the Level table, filled from the server's
/// tower list (CP_GET_TOWERS) and from each level finished, the topmost passed level of each
/// difficulty, and the claimed star rewards of each floor. Normal levels are 130000xxx, elite and
/// legend ones the same id plus 1000 and 2000; floors (Tower table) list their normal levels in
/// TowerSubLevel.
/// </summary>
public class LevelData
{
    public const int NORMAL_LEVEL_BASE = 130000000;
    public const int DIFFICULT_OFFSET = 1000;
    public const int FLOOR_BASE = 130100000;

    public Dictionary<int, LevelInfo> levelInfos;
    public int topestLevelConfigId;
    public int topestEliteLevelConfigId;
    public int topestLegendLevelConfigId;
    public int topestLevel;
    public int LastEnteredLevelID;
    public bool ShowLevelSelectIndicator;

    /// <summary>
    /// Claimed reward indices of each floor, keyed by floor id minus 130100000.
    /// </summary>
    public Dictionary<int, List<int>> StarRewardData;

    public LevelData()
    {
    }

    public void initialize()
    {
        levelInfos = new Dictionary<int, LevelInfo>();
        StarRewardData = new Dictionary<int, List<int>>();
        topestLevelConfigId = 0;
        topestEliteLevelConfigId = 0;
        topestLegendLevelConfigId = 0;
        topestLevel = 0;
        LastEnteredLevelID = 0;
        ShowLevelSelectIndicator = false;

        foreach (LevelConfig config in Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().Values)
        {
            LevelInfo info = new LevelInfo();
            info.ConfigId = config.ID;
            info.LevelLevel = config.LevelLevel;
            info.isLocked = true;
            levelInfos[config.ID] = info;
        }
        UpdateLockState();
    }

    /// <summary>
    /// Progress of one level as the server keeps it (Tower_Response).
    /// </summary>
    public void SetLevelInfoFromSrv(Cmd.Tower_Response tower)
    {
        LevelInfo info;
        if (!levelInfos.TryGetValue(tower.toweridx, out info))
        {
            info = new LevelInfo();
            info.ConfigId = tower.toweridx;
            levelInfos[tower.toweridx] = info;
        }
        info.Rank = tower.appraise;
        info.TriedTime = tower.passnum;
        info.iPassTimes = tower.passnum;
        info.ResetTime = tower.reset;
        info.isPassed = tower.appraise > 0 || tower.total > 0;
    }

    /// <summary>
    /// A level won in combat: it is passed, counts a try (as the stand-in counts it) and keeps its best rank; the levels it opens are
    /// unlocked with the unlock animation.
    /// </summary>
    public void OnLevelFinished(int levelId, int rank)
    {
        LevelInfo info;
        if (!levelInfos.TryGetValue(levelId, out info))
            return;

        // The chain from this level to the next one plays its unchain animation once.
        if (!info.isPassed)
            info.ShouldUnlockChainAnim = true;
        info.isPassed = true;
        info.isLocked = false;
        info.TriedTime++;
        if (rank > info.Rank)
            info.Rank = rank;

        List<int> lockedBefore = new List<int>();
        foreach (LevelInfo one in levelInfos.Values)
        {
            if (one.isLocked)
                lockedBefore.Add(one.ConfigId);
        }
        UpdateLockState();
        foreach (int id in lockedBefore)
        {
            if (!levelInfos[id].isLocked)
                levelInfos[id].ShouldUnlockAnim = true;
        }
    }

    /// <summary>
    /// Recomputes the lock state of every story level and the topmost passed level of each
    /// difficulty.
    /// </summary>
    public void UpdateLockState()
    {
        foreach (LevelInfo info in levelInfos.Values)
        {
            if (!IsStoryLevel(info.ConfigId))
                continue;
            info.isLocked = !IsPreLevelPassed(info.ConfigId);
        }
        UpdateTopestLevelConfigId(LevelDifficultType.Normal);
        UpdateTopestLevelConfigId(LevelDifficultType.Elite);
        UpdateTopestLevelConfigId(LevelDifficultType.Legend);
    }

    public void UpdateTopestLevelConfigId(LevelDifficultType difficult)
    {
        int baseId = NORMAL_LEVEL_BASE + (int)difficult * DIFFICULT_OFFSET;
        int topest = 0;
        foreach (LevelInfo info in levelInfos.Values)
        {
            if (info.isPassed && info.ConfigId > baseId && info.ConfigId < baseId + DIFFICULT_OFFSET && info.ConfigId > topest)
                topest = info.ConfigId;
        }
        switch (difficult)
        {
            case LevelDifficultType.Normal:
                topestLevelConfigId = topest;
                topestLevel = topest == 0 ? 0 : levelInfos[topest].LevelLevel;
                break;
            case LevelDifficultType.Elite:
                topestEliteLevelConfigId = topest;
                break;
            case LevelDifficultType.Legend:
                topestLegendLevelConfigId = topest;
                break;
        }
    }

    public bool isLevelOpen(int levelId)
    {
        LevelInfo info;
        return levelInfos.TryGetValue(levelId, out info) && !info.isLocked;
    }

    /// <summary>
    /// A level can be entered when it is open and the corps level reaches its limit.
    /// </summary>
    public bool canIntoLevel(int levelId)
    {
        if (!isLevelOpen(levelId))
            return false;
        LevelConfig config = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelId);
        return config == null || Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel >= config.LimityLevel;
    }

    /// <summary>
    /// The highest normal level that is open.
    /// </summary>
    public int GetCurrentTopUnlocedLevel()
    {
        int top = 0;
        foreach (LevelInfo info in levelInfos.Values)
        {
            if (!info.isLocked && info.ConfigId > NORMAL_LEVEL_BASE && info.ConfigId < NORMAL_LEVEL_BASE + DIFFICULT_OFFSET && info.ConfigId > top)
                top = info.ConfigId;
        }
        return top;
    }

    public int getCurrentFloorStarNumsByDifficult(int floorId, LevelDifficultType difficult)
    {
        int stars = 0;
        foreach (int levelId in GetFloorLevels(floorId))
        {
            LevelInfo info;
            if (levelInfos.TryGetValue(levelId + (int)difficult * DIFFICULT_OFFSET, out info))
                stars += info.Rank;
        }
        return stars;
    }

    /// <summary>
    /// Three stars for each level of the floor in each of the three difficulties.
    /// </summary>
    public int getCurrentFloorMaxStarNums(int floorId)
    {
        return GetFloorLevels(floorId).Count * 3 * 3;
    }

    /// <summary>
    /// The floor that holds the next level to play in this difficulty (the first floor when none
    /// is passed, the last one when all are).
    /// </summary>
    public int getDifficultTopestFloorId(LevelDifficultType difficult)
    {
        int topest = difficult == LevelDifficultType.Elite ? topestEliteLevelConfigId
            : (difficult == LevelDifficultType.Legend ? topestLegendLevelConfigId : topestLevelConfigId);
        int normalId = topest == 0 ? NORMAL_LEVEL_BASE + 1 : topest - (int)difficult * DIFFICULT_OFFSET + 1;

        int found = 0;
        int last = 0;
        foreach (KeyValuePair<int, TowerConfig> pair in Singleton<ConfigMG>.Ins.m_TowerTable.GetConfig())
        {
            List<int> levels = GetFloorLevels(pair.Key);
            if (levels.Count == 0)
                continue;
            if (pair.Key > last)
                last = pair.Key;
            if (levels.Contains(normalId) && (found == 0 || pair.Key < found))
                found = pair.Key;
        }
        return found != 0 ? found : last;
    }

    public static bool IsStoryLevel(int levelId)
    {
        return levelId > NORMAL_LEVEL_BASE && levelId < NORMAL_LEVEL_BASE + 3 * DIFFICULT_OFFSET;
    }

    // The normal level ids of a floor (TowerSubLevel, comma separated).
    private List<int> GetFloorLevels(int floorId)
    {
        List<int> levels = new List<int>();
        TowerConfig config = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(floorId);
        if (config == null || string.IsNullOrEmpty(config.TowerSubLevel))
            return levels;
        foreach (string s in config.TowerSubLevel.Split(','))
        {
            int id;
            if (int.TryParse(s.Trim(), out id) && id != 0)
                levels.Add(id);
        }
        return levels;
    }

    // The levels named in PreLevel must be passed; with none, the level before it in the same
    // difficulty must be, and an elite or legend level also needs the same level one difficulty
    // lower. The first normal level is always open.
    private bool IsPreLevelPassed(int levelId)
    {
        LevelConfig config = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelId);
        bool named = false;
        if (config != null && !string.IsNullOrEmpty(config.PreLevel))
        {
            foreach (string s in config.PreLevel.Split(','))
            {
                int pre;
                if (!int.TryParse(s.Trim(), out pre) || pre == 0)
                    continue;
                named = true;
                if (!IsPassed(pre))
                    return false;
            }
        }
        if (named)
            return true;

        int inDifficult = (levelId - NORMAL_LEVEL_BASE) % DIFFICULT_OFFSET;
        if (inDifficult > 1 && !IsPassed(levelId - 1))
            return false;
        if (levelId > NORMAL_LEVEL_BASE + DIFFICULT_OFFSET && !IsPassed(levelId - DIFFICULT_OFFSET))
            return false;
        return true;
    }

    private bool IsPassed(int levelId)
    {
        LevelInfo info;
        return levelInfos.TryGetValue(levelId, out info) && info.isPassed;
    }
}
