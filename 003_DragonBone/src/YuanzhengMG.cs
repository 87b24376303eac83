/*
 * Holds the expedition state: both teams for the current battle, that battle's result, and the
 * per-hero HP carried between battles in DataCenter's m_YuanzhengData. InitTeamData loads and
 * resets the teams. OnActorDie removes fallen heroes and sets the result that
 * LevelWinOrLoseYuanzhengLogic reads. setYuanzhengData rebuilds the stored HP lists from a server
 * ExpeditionTowerInfo. The HP getters read those lists and fall back to max HP, and setRoleDataHp
 * and setYuanzhengChooseHero apply the values to role data.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

public class YuanzhengMG : Singleton<YuanzhengMG>
{
    public List<RoleData> m_SelfTeam = new List<RoleData>();
    public List<RoleData> m_EnemyTeam = new List<RoleData>();
    public List<bool> CombatResult = new List<bool>();
    private COMBATRESULT _yuanzhengCombatResult = COMBATRESULT.None;
    public ItemList_Response _YuanzhengAwardItems;

    public bool IsStartUpdateLimitTime = false;
    private int _challengeTargetUId = 0;


    /// <summary>
    /// The CombatResult list is not cleared here, so its count carries across resets.
    /// </summary>
    void ResetData()
    {
        m_SelfTeam.Clear();
        m_EnemyTeam.Clear();
        _YuanzhengAwardItems = null;
        IsStartUpdateLimitTime = false;
        _challengeTargetUId = 0;
        _yuanzhengCombatResult = COMBATRESULT.None;
    }

    public void InitTeamData(Dictionary<int, object> oneLevelData)
    {
        ResetData();
        // Key 1 holds the own team and key 2 the enemy team. If a value is not a RoleData array,
        // the as cast gives null and Length throws.
        RoleData[] tempDatas = oneLevelData[1] as RoleData[];
        RoleData[] tempDatas2 = oneLevelData[2] as RoleData[];

        for (int i = 0; i < tempDatas.Length; i++)
        {
            m_SelfTeam.Add(tempDatas[i]);
        }

        for (int i = 0; i < tempDatas2.Length; i++)
        {
            m_EnemyTeam.Add(tempDatas2[i]);
        }
    }

    public void clearYuanzhengData()//每次战斗结束清空数据
    {
        DataCenter.Ins.m_YuanzhengData.currentTowerIdx = 0;
        DataCenter.Ins.m_YuanzhengData.enemyHeroData.Clear();
        DataCenter.Ins.m_YuanzhengData.myHeroData.Clear();
        // Lowers the remaining reset count by one on every call, with no lower bound.
        DataCenter.Ins.m_YuanzhengData.leftResetCount --;
    }
    /*--------------------------------远征---------------------------------*/
    public COMBATRESULT currentBattleResult()
    {
        return _yuanzhengCombatResult;
    }

    public void setCombatLose()
    {
        _yuanzhengCombatResult = COMBATRESULT.Lose;
    }

    /// <summary>
    /// An own hero matches when heroID equals targetid, and an enemy when heroID plus 9000 does.
    /// Each loop runs backwards and keeps overwriting findIdx, so the lowest matching index is
    /// removed, at most one per team per call.
    /// </summary>
    public void OnActorDie(int targetid)
    {
        int findIdx = -1;
        for(int i = m_SelfTeam.Count - 1; i >=0; i--)
        {
            if (m_SelfTeam[i].heroID == targetid)
            {
                findIdx = i;
            }
        }
        if (findIdx >= 0)
        {
            m_SelfTeam.RemoveAt(findIdx);
            findIdx = -1;
        }
        for (int i = m_EnemyTeam.Count - 1; i >= 0 ; i--)
        {
            if (m_EnemyTeam[i].heroID + 9000 == targetid)
            {
                findIdx = i;
            }
        }
        if (findIdx >= 0)
        {
            m_EnemyTeam.RemoveAt(findIdx);
            findIdx = -1;
        }
        // The own team is checked first, so if both teams are empty the result is Lose.
        if (m_SelfTeam.Count <= 0)
        {
            _yuanzhengCombatResult = COMBATRESULT.Lose;
        }
        else if (m_EnemyTeam.Count <= 0)
        {
            _yuanzhengCombatResult = COMBATRESULT.Win;
        }
    }

    /// <summary>
    /// Matches on _ConfigId, not on the heroID used by OnActorDie.
    /// </summary>
    public bool isYuanzhengRoleData(int heroId)
    {
        foreach (RoleData data in m_SelfTeam)
        {
            if (heroId == data._ConfigId)
            {
                return true;
            }
        }
        foreach (RoleData data in m_EnemyTeam)
        {
            if (heroId == data._ConfigId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the stored HP if there is one. Otherwise it falls back to entry 5 of the MaxHp
    /// attribute's _PropertiesChangeByValue in the player's role data, which throws if the id is
    /// not in m_RoleDatas.
    /// </summary>
    public int getHeroHpById(int _id)
    {
        foreach (HeroHpInfo hpInfo in DataCenter.Ins.m_YuanzhengData.myHeroData)
        {
            if(_id == hpInfo.heroId)
            {
                return hpInfo.heroHp;
            }
        }

        int heroHp = 0;
        if (heroHp == 0)
        {
            heroHp = DataCenter.Ins.m_PlayerData.m_RoleDatas[_id].m_AttributeDatas[(int)RolePropertyType.MaxHp]._PropertiesChangeByValue[5];
        }
        return heroHp;
    }
    public int getEnemyHeroHpById(int _id)
    {
        foreach (HeroHpInfo hpInfo in DataCenter.Ins.m_YuanzhengData.enemyHeroData)
        {
            if (_id == hpInfo.heroId)
            {
                return hpInfo.heroHp;
            }
        }

        int heroHp = 0;
        // Without a stored value, the last matching chosen role of the challenged player supplies
        // max HP. If no role matches, the result is 0.
        foreach (RoleData _d in DataCenter.Ins.m_YuanzhengData.m_ChallengePlayer.choosedRole)
        {
            if (_d._ConfigId == _id)
            {
                heroHp = _d.m_AttributeDatas[(int)RolePropertyType.MaxHp]._PropertiesChangeByValue[5];
            }
        }
        return heroHp;
    }

    /// <summary>
    /// Updates every matching entry in both lists. An id with no entry is not added.
    /// </summary>
    public void setHeroHp(int _id, int hp)
    {
        foreach (HeroHpInfo hpInfo in DataCenter.Ins.m_YuanzhengData.myHeroData)
        {
            if(_id == hpInfo.heroId)
            {
                hpInfo.heroHp = hp;
            }
        }
        foreach (HeroHpInfo hpInfo in DataCenter.Ins.m_YuanzhengData.enemyHeroData)
        {
            if (_id == hpInfo.heroId)
            {
                hpInfo.heroHp = hp;
            }
        }
    }

    public void setYuanzhengChooseHero()//远证返回到英雄选择界面时调用，过滤掉当前阵亡的英雄数据
    {
        // A hero is dropped when its HP is 0 or below, and a stored 0 counts as fallen.
        List<RoleData> _roleDatas = new List<RoleData>();
        foreach (RoleData _data in DataCenter.Ins.m_PlayerData.choosedRole)
        {
            if (getHeroHpById(_data._ConfigId) > 0)
            {
                _roleDatas.Add(_data);
            }
        }
        DataCenter.Ins.m_PlayerData.choosedRole = _roleDatas;
    }

    public void setRoleDataHp(Dictionary<int, object> oneLevelData, bool isYuanzheng = true)
    {
        RoleData[] tempDatas = oneLevelData[1] as RoleData[];
        RoleData[] tempDatas2 = oneLevelData[2] as RoleData[];
        for (int i = 0; i < tempDatas.Length; i++)
        {
            tempDatas[i].HeroHp = Singleton<YuanzhengMG>.Ins.getHeroHpById(tempDatas[i]._ConfigId);
        }

        for (int i = 0; i < tempDatas2.Length; i++)
        {
            tempDatas2[i].HeroHp = Singleton<YuanzhengMG>.Ins.getEnemyHeroHpById(tempDatas2[i]._ConfigId);
        }
    }

    public void setYuanzhengData(ExpeditionTowerInfo response)
    {
        // A null response leaves the stored expedition data as it was.
        if (response == null)
        {
            DebugEx.Info("ExpeditionTowerInfo is null!");
            return;
        }
        newData();
        foreach (HeroHPInfo hpInfo in response.my_hero_state)
        {
            HeroHpInfo info = new HeroHpInfo();
            info.heroId = hpInfo.hero_id;
            info.heroHp = hpInfo.hero_hp;
            Singleton<DataCenter>.Ins.m_YuanzhengData.myHeroData.Add(info);
        }
        foreach (HeroHPInfo hpInfo in response.enemy_hero_state)
        {
            HeroHpInfo info = new HeroHpInfo();
            info.heroId = hpInfo.hero_id;
            info.heroHp = hpInfo.hero_hp;
            Singleton<DataCenter>.Ins.m_YuanzhengData.enemyHeroData.Add(info);
        }
        foreach (int _idx in response.enemy_player_list)
        {
            Singleton<DataCenter>.Ins.m_YuanzhengData.enemyPlayList.Add(_idx);
        }
        Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx = response.curr_toweridx;
        // The maximum reset count comes from the VIP table keyed by 320000000 plus the VIP level.
        // The remaining count is that maximum minus the server's reset_count.
        int maxCount = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(320000000 + Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel).Expedition;
        Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount = maxCount - response.reset_count;
    }

    public void OnStartNextCombat()
    {
        // Looks the label up by its full scene path. If the path is not found, GetComponent throws
        // a NullReferenceException. The label shows the battle number as CombatResult.Count plus
        // 1.
        GameObject label = GameObject.Find("/UI Root (2D)/LevelInfoPanel(Clone)/AreanaLevel/ChallengeInfo/CombatCountLabel");
        label.GetComponent<UILabel>().text = string.Format(Localization.Localize("JueDouText_005"), (CombatResult.Count + 1));

        CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Refresh_Role_Controller);
        Singleton<AIMG>.Ins.EnableAI(true);
        Singleton<ArenaMG>.Ins.ResetArenaTimeCount();
    }

    /// <summary>
    /// Ensures each stored list exists and is empty before setYuanzhengData fills it.
    /// </summary>
    void newData()
    {
        if (DataCenter.Ins.m_YuanzhengData.myHeroData == null)
            DataCenter.Ins.m_YuanzhengData.myHeroData = new List<HeroHpInfo>();
        else
            DataCenter.Ins.m_YuanzhengData.myHeroData.Clear();
        if (DataCenter.Ins.m_YuanzhengData.enemyHeroData == null)
            DataCenter.Ins.m_YuanzhengData.enemyHeroData = new List<HeroHpInfo>();
        else
            DataCenter.Ins.m_YuanzhengData.enemyHeroData.Clear();
        if (DataCenter.Ins.m_YuanzhengData.enemyPlayList == null)
            DataCenter.Ins.m_YuanzhengData.enemyPlayList = new List<int>();
        else
            DataCenter.Ins.m_YuanzhengData.enemyPlayList.Clear();
        DataCenter.Ins.m_YuanzhengData.currentTowerIdx = 0;
    }
}
