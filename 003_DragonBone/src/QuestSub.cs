/*
 * Handles sub chain quests. Rewarding creates the next quest in the chain and removes the rewarded
 * entry, InitQuest starts a chain at a given quest, and unlocking requests acceptance. Achieving
 * and rewarding post the same main-quest events that QuestMain uses.
 */
using System.Collections.Generic;

//子线任务
public class QuestSub : QuestInterface
{
    public void AchieveQuest(int _iQuest)
    {
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_AchieveMainQuest, _iQuest);
    }

    public void RewardQuest(int _iQuest)
    {
        NextQuest(_iQuest);
        EventMG.GameEvent.PostEvent(GameEventType.RewardMainQuest, _iQuest);
        if (Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(_iQuest))
        {
            Singleton<DataCenter>.Ins.m_QuestDatas.Remove(_iQuest);
        }
    }

    /// <summary>
    /// InitQuestList calls this to start each sub chain at its first unfinished quest. A config
    /// with Showtype 2 is skipped entirely.
    /// </summary>
    public void InitQuest(int _iQuest)
    {
        if (Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(_iQuest).Showtype == 2)
        {
            return;
        }
        Singleton<QuestMG>.Ins.CreateQuestData(_iQuest, 0);
        Singleton<UnLockMG>.Ins.CheckQuestUnLock(_iQuest, Singleton<QuestMG>.Ins.UnLockQuest);
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, _iQuest);
        EventMG.GameEvent.PostEvent(GameEventType.RewardMainQuest, _iQuest);

    }

    /// <summary>
    /// Unlike QuestMain, there is no special case for 0. When the next config has Showtype 2, no
    /// data is created, but the update is still posted.
    /// </summary>
    public void NextQuest(int _iQuest)
    {
        int nextID = Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(_iQuest).NextQuestID;
        if (Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(nextID).Showtype != 2)
        {
            Singleton<QuestMG>.Ins.CreateQuestData(nextID, 0);
            Singleton<UnLockMG>.Ins.CheckQuestUnLock(nextID, Singleton<QuestMG>.Ins.UnLockQuest);
        }
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, nextID); 
    }

    public void UnLockQuest(int _iQuest)
    {
        Singleton<QuestMG>.Ins.QueryAcceptQuest(_iQuest);
    }
}
