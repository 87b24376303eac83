/*
 * Plain containers for arena state. ColiseumData holds own data, challenge, report and rank lists,
 * the selected opponent, and attack and defense queues. TargetColiseumData holds one opponent's
 * data. The queue arrays start with three null slots each, so every slot must be assigned before
 * use.
 */
using System.Collections.Generic;
using Cmd;

public class ColiseumData
{
    public ArenaPlayerData m_ArenaPlayerData;
    public Dictionary<int, TargetColiseumData> m_TargetColiseumDataDic = new Dictionary<int, TargetColiseumData>();
    public Cmd.Challenge_list m_Challenge_list;
    public Cmd.ArenaReport_List m_ArenaReport_List;
    public Cmd.ArenaRank_List m_ArenaRank_List;

    public int currentTargetId; //当前选中对手

    public ColiseumQueue[] m_AttackQueues = new ColiseumQueue[3];
    public ColiseumQueue[] m_defenseQueues = new ColiseumQueue[3];
}

public class TargetColiseumData
{
    public Cmd.ChallengeData m_ChallengeData;
    public ColiseumQueue[] m_defenseQueues = new ColiseumQueue[3];
}

public class ColiseumQueue
{
    public List<RoleData> list = new List<RoleData>();
}
