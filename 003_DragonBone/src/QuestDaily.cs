/*
 * Handles daily-quest steps by posting quest system events. A reward also removes the quest from
 * DataCenter's shared quest data, and an unlock is forwarded to QuestMG as an accept query.
 */
using System.Collections.Generic;

public class QuestDaily : QuestInterface
{
    public QuestDaily()
    {
    }

    public  void AchieveQuest(int _iQuest)
    {
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, _iQuest, null, EventHandleType.InUpdate);
    }

    public  void RewardQuest(int _iQuest)
    {
        // The delete and reward events are posted before the local entry is removed, and a final
        // update follows.
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_DeleteDaily, _iQuest, null, EventHandleType.InUpdate);
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_RewardhDaily, _iQuest, null, EventHandleType.InUpdate);

       // Because of the ContainsKey guard, an ID missing from m_QuestDatas still gets all three
       // events.
       if( Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(_iQuest))
       {
           Singleton<DataCenter>.Ins.m_QuestDatas.Remove(_iQuest);

       }
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, _iQuest, null, EventHandleType.InUpdate);
    }

    public  void InitQuest(int _iQuest)
    {

    }

    public  void NextQuest(int _iQuest)
    {

    }

   public  void UnLockQuest(int _iQuest)
   {
        Singleton<QuestMG>.Ins.QueryAcceptQuest(_iQuest);
    }

}
