/*
 * Handles quests whose QuestType maps to QuestMode.Main. Rewarding one creates the next quest in
 * the chain, records the rewarded ID as the player's last main quest, and removes the rewarded
 * entry; unlocking requests acceptance from the server.
 */
using UnityEngine;

public class QuestMain : QuestInterface 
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

    public void InitQuest(int _iQuest)
    {
        
    }

    /// <summary>
    /// An ID of 0 starts the chain from the FirstMainQuestID setting, parsed from a string; any
    /// other ID follows its NextQuestID. The next quest is created Locked and passed to the unlock
    /// check.
    /// </summary>
    public void NextQuest(int _iQuest)
    {
        int nextID;
        if (_iQuest == 0)
        {
            string firstMainQuest = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("FirstMainQuestID").Value;
            nextID = int.Parse(firstMainQuest);
        }
        else
        {
            nextID = Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(_iQuest).NextQuestID;
        }
        Singleton<DataCenter>.Ins.m_PlayerData._LastMainQuest = _iQuest;
        Singleton<QuestMG>.Ins.CreateQuestData(nextID, 0);
        Singleton<UnLockMG>.Ins.CheckQuestUnLock(nextID, Singleton<QuestMG>.Ins.UnLockQuest);
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, nextID);
    }

    public void UnLockQuest(int _iQuest)
    {
        Singleton<QuestMG>.Ins.QueryAcceptQuest(_iQuest);
    }
}
