/*
 * Plain holder of arena challenge state: opponent and own arena data, rank lists per group type,
 * rules, reports, chosen heroes, and the challenge flag.
 */
using System.Collections.Generic;
using Cmd;

public class ChallengeData
{
    public PlayerData m_ChallengePlayer;
    public ArenaRole m_ArenaRole;
    public SimpleRoleInfo m_SimpleRoleInfo;
    public ArenaInfo myArenaInfo;
    public Dictionary<ARENA_GROUP_TYPE, ArenaRole_List> m_RankDic;
    public List<RoleData> choosedRole = new List<RoleData>(); // 当前选择出战英雄

    public string ChallengePlayerName;
    public ArenaRule_Response m_ArenaRule;
    public ArenaReport_List m_ArenaReport;

    public int m_latestReportTime = 0;

    public bool isInChallenge = false; // 是否处于切磋状态
}
