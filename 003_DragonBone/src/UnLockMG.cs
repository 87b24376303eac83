/*
 * Checks unlock conditions for quests and mercenaries from config tables. A config event ID of 0
 * means no condition, and the callback fires at once with the given ID. Otherwise the matching
 * EventLogic is fetched, and Accept receives the ID and the callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnLockMG:Singleton<UnLockMG>
{
    public void CheckQuestUnLock(int _QuestID, CallbackDelegate _AchieveQuestUnLock)
    {
        QuestConfig Config = Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(_QuestID);
        if (Config.UnlockGameEventID == 0)
        {
            _AchieveQuestUnLock(_QuestID);
            return;
        }
        EventLogic eLogic = Singleton<GameEventMG>.Ins.GetEventLogic(Config.UnlockGameEventID);
        eLogic.Accept(0, _QuestID, null, _AchieveQuestUnLock, true);
    }

    public void CheckSystemUnLock(int _MercenaryId, CallbackDelegate _AchieveUnLock)
    {
        // Mercenaries use the config's GameEventID, not an unlock event field.
        MercenaryConfig Config = Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfigByKey(_MercenaryId);
        if (Config.GameEventID == 0)
        {
            _AchieveUnLock(_MercenaryId);
            return;
        }
        EventLogic eLogic = Singleton<GameEventMG>.Ins.GetEventLogic(Config.GameEventID);
        eLogic.Accept(0, _MercenaryId, null, _AchieveUnLock, true);
    }

    public void CheckQuestUnLockList(List<int> _QuestIdList, CallbackDelegate _AchieveQuestUnLock)
    {
        // Keyed by unlock event ID, so quests that share one event fetch its EventLogic once.
        Dictionary<int, EventLogic> _QuestUnLockEvents = new Dictionary<int, EventLogic>();
        foreach(int QuestId in _QuestIdList)
        {
            QuestConfig Config = Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(QuestId);
            // A quest with no unlock event fires the callback at once, and the loop moves on
            // to the next quest in the list.
            if (Config.UnlockGameEventID == 0)
            {
                _AchieveQuestUnLock(QuestId);
                continue;
            }
            if (!_QuestUnLockEvents.ContainsKey(Config.UnlockGameEventID))
            {
                EventLogic eLogic = Singleton<GameEventMG>.Ins.GetEventLogic(Config.UnlockGameEventID);
                _QuestUnLockEvents.Add(Config.UnlockGameEventID, eLogic);
            }
        }
    }
}
