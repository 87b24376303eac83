/*
 * Tracks the two team rosters of a friend challenge fight and derives its result from deaths.
 * InitTeamData loads fresh rosters after ResetData, OnActorDie removes the dead actor and sets
 * Lose or Win, and currentBattleResult reports the result, which stays None until one side is
 * empty.
 */
using System;
using System.Collections.Generic;

public class FriendMG : Singleton<FriendMG>
{
    private COMBATRESULT _combatResult = COMBATRESULT.None;
    public Cmd.ItemList_Response _FriendChallangeAwardItems = null;
    private int _challengeTargetUId = 0;
    public bool IsStartUpdateLimitTime = false;
    
    public List<RoleData> m_SelfTeam = new List<RoleData>();
    public List<RoleData> m_EnemyTeam = new List<RoleData>();

    /// <summary>
    /// Expects key 1 to hold the player's RoleData array and key 2 the enemy's; both lists are
    /// cleared first so no roster carries over.
    /// </summary>
    public void InitTeamData(Dictionary<int, object> oneLevelData)
    {
        ResetData();

        RoleData[] self = oneLevelData[1] as RoleData[];
        RoleData[] enemy = oneLevelData[2] as RoleData[];

        for (int i = 0; i < self.Length; i++)
        {
            m_SelfTeam.Add(self[i]);
        }

        for (int i = 0; i < enemy.Length; i++)
        {
            m_EnemyTeam.Add(enemy[i]);
        }
    }

    /// <summary>
    /// Own actors match by heroID and enemy actors by heroID plus 9000. Each scan runs backward, so
    /// the lowest matching index is the one removed. The player's side is checked first, so Lose is
    /// chosen if both sides are empty.
    /// </summary>
    public void OnActorDie(int targetid)
    {
        int index = -1;
        for (int i = m_SelfTeam.Count - 1; i >= 0; i--)
        {
            if (m_SelfTeam[i].heroID == targetid)
            {
                index = i;
            }
        }
        if (index >= 0)
        {
            m_SelfTeam.RemoveAt(index);
            index = -1;
        }

        for (int i = m_EnemyTeam.Count - 1; i >= 0; i--)
        {
            if (m_EnemyTeam[i].heroID + 9000 == targetid)
            {
                index = i;
            }
        }
        if (index >= 0)
        {
            m_EnemyTeam.RemoveAt(index);
            index = -1;
        }

        if (m_SelfTeam.Count <= 0)
        {
            _combatResult = COMBATRESULT.Lose;
        }
        else if (m_EnemyTeam.Count <= 0)
        {
            _combatResult = COMBATRESULT.Win;
        }

    }

    public COMBATRESULT currentBattleResult()
    {
        return _combatResult;
    }

    void ResetData()
    {
        m_SelfTeam.Clear();
        m_EnemyTeam.Clear();
        _combatResult = COMBATRESULT.None;
        _FriendChallangeAwardItems = null;
        IsStartUpdateLimitTime = false;
    }

	

}
