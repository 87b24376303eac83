/*
 * Keeps the client's quest state in step with the main server. Init registers one handler per task
 * protocol, the Query methods send requests, and the Response handlers decode protobuf payloads
 * into QuestData entries held in DataCenter.m_QuestDatas. Per-kind behaviour goes to
 * QuestInterface handlers, chosen by casting a quest's configured QuestType to QuestMode. A quest
 * is created Locked, passed to UnLockMG with UnLockQuest as the callback that makes it Active,
 * moved to Process when an accept reply arrives, set to Achieve by its EventLogic's completion
 * callback, and set to Rewarded once the server confirms the reward. ResponseQuest fills
 * m_TaskList and unTakenDailyList, which InitQuestList then reads, so InitQuestList's result
 * depends on that response having been handled first.
 */
using System.Collections.Generic;
using ProtoBuf;

public class QuestMG : Singleton<QuestMG> 
{
    /// <summary>
    /// One handler per QuestMode, filled in Init. GetQuestFunc and InitQuestList index it directly,
    /// so every QuestType in the quest table must cast to a mode registered here, or the lookup
    /// throws KeyNotFoundException.
    /// </summary>
    private Dictionary<QuestMode, QuestInterface> m_QuestList = new Dictionary<QuestMode, QuestInterface>();
    private QuestTable m_QuestConfig;

    /// <summary>
    /// Last task list decoded by ResponseQuest. It stays null until a load response carries a
    /// payload, and InitQuestList prunes its finishs list in place.
    /// </summary>
    private Cmd.TaskList m_TaskList;
    /// <summary>
    /// Daily quest IDs from the table that are neither finished nor among the loaded tasks. Rebuilt
    /// on every TakeLeftDailyQuest call, and replayed by InitQuestList only when no task list was
    /// loaded.
    /// </summary>
    private List<int> unTakenDailyList;
    /// <summary>
    /// Incremented by each single-quest accept request and decremented after an accept response has
    /// been processed. QueryAcceptQuestList does not change it.
    /// </summary>
    public int waitTakenDailyQuest;

    /// <summary>
    /// Must run before any quest response arrives, because it caches the quest table and builds the
    /// mode handlers that GetQuestFunc needs. Dictionary.Add throws on a duplicate key, and Release
    /// does not clear m_QuestList, so a second Init call throws.
    /// </summary>
    public void Init()
    {
        m_QuestConfig = Singleton<ConfigMG>.Ins.m_QuestTable;

        m_QuestList.Add(QuestMode.Main, new QuestMain());
        m_QuestList.Add(QuestMode.Sub, new QuestSub());
        m_QuestList.Add(QuestMode.Daily, new QuestDaily());
        m_QuestList.Add(QuestMode.Activity, new QuestActivity());
        m_QuestList.Add(QuestMode.Vitality, new QuestVitality());
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_TASK, ResponseQuest);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_TAKE_TASK, ResponseAcceptQuest);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_REWARD_TASK, ResponseRewardQuest);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_FINISH_TASK, ResponseFinishQuest);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_REWARD_TASKLIST, ResponseRewardQuestList);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_DAILY, ResponseDailyQuest);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_REFRESH_DAILY, ResponseRefreshQuest);
        
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ADANDON_TASK, ResponseGiveUpQuest);
    }

    /// <summary>
    /// Unregisters the same eight protocol handlers that Init added; quest data and m_QuestList are
    /// left as they are.
    /// </summary>
    public void Release()
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_TASK, ResponseQuest);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_TAKE_TASK, ResponseAcceptQuest);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_REWARD_TASK, ResponseRewardQuest);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_FINISH_TASK, ResponseFinishQuest);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_REWARD_TASKLIST, ResponseRewardQuestList);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_DAILY, ResponseDailyQuest);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_REFRESH_DAILY, ResponseRefreshQuest);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ADANDON_TASK, ResponseGiveUpQuest);
    }

    public void QueryQuest()
    {
        // Sent with no payload; the reply arrives as CP_LOAD_TASK and is handled by ResponseQuest.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_TASK, null);
    }

    public void QueryDailyQuest()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_DAILY, null);
    }

    /// <summary>
    /// Wraps one ID in a TaskIdxList, the same message that QueryAcceptQuestList sends, so both
    /// replies go through ResponseAcceptQuest.
    /// </summary>
    public void QueryAcceptQuest(int _iID)
    {
        waitTakenDailyQuest++;
        Cmd.TaskIdxList list = new Cmd.TaskIdxList();
        Cmd.TaskIdx task = new Cmd.TaskIdx();
        task.taskid = _iID;
        list.list.Add(task);
        
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_TAKE_TASK, list);
    }

    public void QueryAcceptQuestList(Cmd.TaskIdxList _taskList)
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_TAKE_TASK, _taskList);
    }

    /// <summary>
    /// The reply is handled by ResponseFinishQuest, which charges the FinishQuestCost setting and
    /// marks the quest achieved.
    /// </summary>
    public void QueryFinishQuest(int _iID)
    {
        Cmd.TaskIdx task = new Cmd.TaskIdx();
        task.taskid = _iID;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_FINISH_TASK, task);
    }

    /// <summary>
    /// The reply is handled by ResponseRefreshQuest, which replaces daily quests that are Locked or
    /// Active.
    /// </summary>
    public void QueryRefreshQuest()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_REFRESH_DAILY, null);
    }

    /// <summary>
    /// InitQuestList also sends this for task IDs that are missing from the quest table.
    /// </summary>
    public void QueryGiveUpQuest(int _iID)
    {
        Cmd.TaskIdx task = new Cmd.TaskIdx();
        task.taskid = _iID;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_ADANDON_TASK, task);
    }


    /// <summary>
    /// The reply carries an item list and the task index, and is handled by ResponseRewardQuest.
    /// </summary>
    public void QueryRewardQuest(int _iID)
    {
        Cmd.TaskIdx task = new Cmd.TaskIdx();
        task.taskid = _iID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_REWARD_TASK, task);
    }

    /// <summary>
    /// Returns null for an ID with no stored QuestData instead of throwing.
    /// </summary>
    public QuestData GetQuestData(int _iConfigID)
    {
        if (!Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(_iConfigID))
        {
            return null;
        }
        return Singleton<DataCenter>.Ins.m_QuestDatas[_iConfigID];
    }

    /// <summary>
    /// Always stores a fresh Locked entry, replacing any existing entry for the same ID, so calling
    /// it on a quest in progress resets its state and sets its progress to _iValue. Nothing is
    /// stored for IDs missing from the table or for configs whose Showtype is 2.
    /// </summary>
    public void CreateQuestData(int _iID, int _iValue)
    {
        QuestConfig qc = m_QuestConfig.GetConfigByKey(_iID);
        if (null == qc) { return; }
        if (qc.Showtype == 2) { return; }

        QuestData qd = new QuestData();
        qd._ConfigID = _iID;
        qd._QuestConfig = qc;
        qd._AchieveData = _iValue;
        qd._QuestState = QuestState.Locked;

        if (!Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(_iID))
        {
            Singleton<DataCenter>.Ins.m_QuestDatas.Add(_iID, qd);
        }
        else
        {
            Singleton<DataCenter>.Ins.m_QuestDatas[_iID] = qd;
        }
    }

    /// <summary>
    /// A non-zero return code aborts. The system-initialized notification is broadcast before the
    /// untaken daily quests are seeded. With no task list, every daily quest in the table counts as
    /// untaken.
    /// </summary>
    private void ResponseQuest(object _Obj)
    {
        if ((ushort)EventData.First(_Obj) != 0) { return; }

        byte[] byteArr = (byte[])EventData.Second(_Obj);
        // A null payload keeps any m_TaskList from an earlier load, and that older finishs list is
        // then used below.
        if (null != byteArr)
        {
            m_TaskList = SerializerFunc.Deserialize<Cmd.TaskList>(byteArr);
        }

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);

        if (null != m_TaskList)
        {
            TakeLeftDailyQuest(m_TaskList.finishs);
        }
        else
        {
            TakeLeftDailyQuest(null);
        }
    }

    /// <summary>
    /// This handler reads the payload from the third slot, unlike the load and reward handlers,
    /// which read the second.
    /// </summary>
    private void ResponseAcceptQuest(object _Obj)
    {
        ushort retID = (ushort)EventData.First(_Obj);
        if (retID != 0)
        {
            DebugEx.Error("Error code is Response Accept Quest ,Error code is " + (int)retID);
            return;
        }

        byte[] byteArr = (byte[])EventData.Third(_Obj);
        if (null == byteArr)
        {
            return;
        }

        // Each returned ID goes through AcceptQuest, so one response can accept several quests.
        Cmd.TaskIdxList idxList = SerializerFunc.Deserialize<Cmd.TaskIdxList>(byteArr);
        foreach (Cmd.TaskIdx idx in idxList.list)
        {
            AcceptQuest(idx.taskid);
        }

        waitTakenDailyQuest--;
    }

    private void ResponseFinishQuest(object _Obj)
    {
        ushort retID = (ushort)EventData.First(_Obj);
        if (retID != 0)
        {
            return;
        }

        byte[] byteArr = (byte[])EventData.Third(_Obj);
        if (null == byteArr)
        {
            return;
        }
        // The cost comes from the settings table and is broadcast as a negative token change; for
        // example, a FinishQuestCost of 10 broadcasts -10. This happens before the task index is
        // decoded.
        int cost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FinishQuestCost").Value;
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -1 * cost);
        Cmd.TaskIdx idx = SerializerFunc.Deserialize<Cmd.TaskIdx>(byteArr);
        AchieveQuest(idx.taskid);
    }

    /// <summary>
    /// The reply carries two payloads. The item list in the second slot is shown first; then the
    /// task index in the third slot is marked Rewarded and passed to its handler. If the third slot
    /// is null, the award is still shown but the quest state is not changed.
    /// </summary>
    private void ResponseRewardQuest(object _Obj)
    {
        ushort retID = (ushort)EventData.First(_Obj);
        if (retID != 0)
        {
            return;
        }

        byte[] byteArr = (byte[])EventData.Second(_Obj);
        if (null == byteArr)
        {
            return;
        }

        Cmd.ItemList_Response itemList = SerializerFunc.Deserialize<Cmd.ItemList_Response>(byteArr);
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(itemList);

        byteArr = (byte[])EventData.Third(_Obj);
        if (null == byteArr)
        {
            return;
        }

        Cmd.TaskIdx idx = SerializerFunc.Deserialize<Cmd.TaskIdx>(byteArr);
        GetQuestData(idx.taskid)._QuestState = QuestState.Rewarded;
        // The handler runs after the state change. The main and sub handlers then remove the entry
        // and create the next quest in the chain.
        GetQuestFunc(idx.taskid).RewardQuest(idx.taskid);
    }

    /// <summary>
    /// Works like ResponseRewardQuest, but over a list of task indexes, each marked Rewarded and
    /// passed to its handler in order.
    /// </summary>
    private void ResponseRewardQuestList(object _Obj)
    {
        ushort retID = (ushort)EventData.First(_Obj);
        if (retID != 0)
        {
            return;
        }

        byte[] byteArr = (byte[])EventData.Second(_Obj);
        if (null == byteArr)
        {
            return;
        }

        Cmd.ItemList_Response itemList = SerializerFunc.Deserialize<Cmd.ItemList_Response>(byteArr);
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(itemList);

        byteArr = (byte[])EventData.Third(_Obj);
        if (null == byteArr)
        {
            return;
        }

        Cmd.TaskIdxList idxList = SerializerFunc.Deserialize<Cmd.TaskIdxList>(byteArr);
        foreach (Cmd.TaskIdx idx in idxList.list)
        {
            GetQuestData(idx.taskid)._QuestState = QuestState.Rewarded;
            GetQuestFunc(idx.taskid).RewardQuest(idx.taskid);
        }
    }

    /// <summary>
    /// Sets the daily counters, then creates data only for listed tasks that are not already stored
    /// and whose state is not 3. Each new task is passed through the unlock check.
    /// </summary>
    private void ResponseDailyQuest(object _Obj)
    {
        if ((ushort)EventData.First(_Obj) != 0) { return; }

        byte[] byteArr = (byte[])EventData.Second(_Obj);

        if (null != byteArr)
        {
            Cmd.DailyTask dailyTask = SerializerFunc.Deserialize<Cmd.DailyTask>(byteArr);

            // The total is fixed at 20 here rather than read from the server.
            Singleton<DataCenter>.Ins.m_QuestRelevantData._TotleDailyQuestNum = 20;
            Singleton<DataCenter>.Ins.m_QuestRelevantData._FinishedDailyQuestNum = dailyTask.count;
            // Remaining refreshes are 3 minus the server's reset count; for example, reset 1
            // leaves 2.
            Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes = 3 - dailyTask.reset;

            foreach (Cmd.TaskState taskState in dailyTask.list)
            {
                if (Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(taskState.taskidx)) { continue; }
                if (taskState.state == 3) { continue; }
                CreateQuestData(taskState.taskidx, 0);
                Singleton<UnLockMG>.Ins.CheckQuestUnLock(taskState.taskidx, UnLockQuest);
            }
        }

        // Broadcast even when the payload is null, so the system still reports itself initialized.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
    }

    private void ResponseRefreshQuest(object _Obj)
    {
        if ((ushort)EventData.First(_Obj) != 0) { return; }

        byte[] byteArr = (byte[])EventData.Second(_Obj);

        if (null == byteArr) { return; }

        // The check uses the left-times value from before this response updates it, so a refresh
        // is charged only when none were left beforehand.
        if (Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes <= 0)
        {
            int cost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("RefreshQuestCost").Value;
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -1 * cost);
        }
        
        // Iterates over a copy because entries are removed from DataCenter's dictionary inside the
        // loop.
        Dictionary<int, QuestData> dict = new Dictionary<int, QuestData>(Singleton<DataCenter>.Ins.m_QuestDatas);
        foreach (KeyValuePair<int, QuestData> kv in dict)
        {
            QuestData qd = kv.Value;
            // Only QuestType 3 entries that are Locked or Active are dropped. Entries in Process,
            // Achieve or Rewarded survive the refresh.
            if (qd._QuestConfig.QuestType != 3) { continue; }
            if (qd._QuestState == QuestState.Locked || qd._QuestState == QuestState.Active)
            {
                EventMG.SysEvent.PostEvent(SysEventType.QuestSys_DeleteDaily, kv.Key, null, EventHandleType.Immediately);
                Singleton<DataCenter>.Ins.m_QuestDatas.Remove(qd._ConfigID);
            }
        }
        Cmd.DailyTask dailyTask = SerializerFunc.Deserialize<Cmd.DailyTask>(byteArr);

        Singleton<DataCenter>.Ins.m_QuestRelevantData._FinishedDailyQuestNum = dailyTask.count;
        Singleton<DataCenter>.Ins.m_QuestRelevantData._RefreshDailyQuestLeftTimes = 3 - dailyTask.reset;

        foreach (Cmd.TaskState taskState in dailyTask.list)
        {
            // IDs that survived the purge are skipped, so quests already in progress are not
            // recreated.
            if (Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(taskState.taskidx)) { continue; }
            if (taskState.state == 3) { continue; }
            CreateQuestData(taskState.taskidx, 0);
            Singleton<UnLockMG>.Ins.CheckQuestUnLock(taskState.taskidx, UnLockQuest);
            EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, taskState.taskidx);
        }

        // Posted once after all new daily quests are created and their updates have been posted.
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_RefreshDaily);
    }

    /// <summary>
    /// A give-up reply does not remove the entry. The quest goes back to Active, and its EventLogic
    /// is flagged with _DeleteMark.
    /// </summary>
    private void ResponseGiveUpQuest(object _Obj)
    {
        ushort retID = (ushort)EventData.First(_Obj);
        if (retID != 0)
        {
            return;
        }

        byte[] byteArr = (byte[])EventData.Third(_Obj);
        if (null == byteArr)
        {
            return;
        }

        Cmd.TaskIdx idx = SerializerFunc.Deserialize<Cmd.TaskIdx>(byteArr);
        QuestData qd = Singleton<QuestMG>.Ins.GetQuestData(idx.taskid);
        if (null == qd) { return; }
        qd._QuestState = QuestState.Active;
        qd._Logic._DeleteMark = true;
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, idx.taskid);
    }

    /// <summary>
    /// Quests with Showtype 2 skip all data handling but still post an update. With no stored data,
    /// the quest is created Locked and sent to the unlock check instead of being accepted.
    /// Otherwise it moves to Process and its EventLogic is bound, starting from the stored
    /// _AchieveData, with UpdateQuest as the progress callback and AchieveQuest as the completion
    /// callback.
    /// </summary>
    private void AcceptQuest(int _iID)
    {
        if (m_QuestConfig.GetConfigByKey(_iID).Showtype != 2)
        {
            QuestData data = GetQuestData(_iID);
            if (null == data)
            {
                CreateQuestData(_iID, 0);
                Singleton<UnLockMG>.Ins.CheckQuestUnLock(_iID, UnLockQuest);
                EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, _iID);
				// Returns early because the update for this ID has already been posted.
				return;
            }

            data._QuestState = QuestState.Process;
            EventLogic logic = Singleton<GameEventMG>.Ins.GetEventLogic(data._QuestConfig.GameEventID);
            data._Logic = logic;
            logic.Accept(data._AchieveData, _iID, UpdateQuest, AchieveQuest, true);
        }

        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, _iID);
    }

    /// <summary>
    /// Progress callback. The payload's first element is the quest ID and the second is the new
    /// progress value. Updates for IDs that are no longer stored are dropped.
    /// </summary>
    private void UpdateQuest(object _Data)
    {
        int iID = (int)EventData.First(_Data);
        if (!Singleton<DataCenter>.Ins.m_QuestDatas.ContainsKey(iID))
        {
            return;
        }

        int value = (int)EventData.Second(_Data);
        Singleton<DataCenter>.Ins.m_QuestDatas[iID]._AchieveData = value;
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, iID);
    }

    /// <summary>
    /// Completion callback from EventLogic, whose payload is the quest ID itself. The state is set
    /// to Achieve before the handler runs; QuestVitality, for example, rewards straight away from
    /// there.
    /// </summary>
    private void AchieveQuest(object _Data)
    {
        GetQuestData((int)_Data)._QuestState = QuestState.Achieve;
        GetQuestFunc((int)_Data).AchieveQuest((int)_Data);

        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, (int)_Data);
    }

    /// <summary>
    /// Public because the handlers pass it to UnLockMG as the unlock callback. It marks the quest
    /// Active and then lets the handler react; the main and sub handlers react by requesting
    /// acceptance.
    /// </summary>
    public void UnLockQuest(object _Data)
    {
        GetQuestData((int)_Data)._QuestState = QuestState.Active;
        GetQuestFunc((int)_Data).UnLockQuest((int)_Data);

        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, (int)_Data);
    }

    /// <summary>
    /// Picks the handler by casting the quest's configured QuestType to QuestMode.
    /// </summary>
    private QuestInterface GetQuestFunc(int iConfigID)
    {
        QuestConfig config = m_QuestConfig.GetConfigByKey(iConfigID);
        return m_QuestList[(QuestMode)config.QuestType];
    }

    /// <summary>
    /// Rebuilds quest state from the loaded task list. Tasks missing from the quest table are given
    /// up on the server; the rest are created with their server progress, accepted, and counted by
    /// type. The untaken daily IDs are replayed only when no task list exists.
    /// </summary>
    public void InitQuestList()
    {
        List<int> subID = new List<int>();
        List<int> dailyID = new List<int>();
        int mainID = 0; //主线任务
        if (null != m_TaskList)
        {
            foreach (Cmd.Task task in m_TaskList.tasks)
            {
                if (null == m_QuestConfig.GetConfigByKey(task.taskidx))
                {
                    QueryGiveUpQuest(task.taskidx);
                    continue;
                }
                CreateQuestData(task.taskidx, task.value);
                // AcceptQuest finds the entry just created, so each loaded task goes straight to
                // Process with its stored progress.
                AcceptQuest(task.taskidx);
                // Showtype 2 quests have no stored data and are not counted.
                if (null == GetQuestData(task.taskidx)) { continue; }
                if (GetQuestData(task.taskidx)._QuestConfig.QuestType == 1)
                {
                    mainID++;
                }
                else if (GetQuestData(task.taskidx)._QuestConfig.QuestType == 2)
                {
                    // Sub quests are recorded by SubType, meaning which sub chain is already
                    // active, not by quest ID.
                    subID.Add(GetQuestData(task.taskidx)._QuestConfig.SubType);
                }
                else if (GetQuestData(task.taskidx)._QuestConfig.QuestType == 3)
                {
                    dailyID.Add(GetQuestData(task.taskidx)._QuestConfig.ID);
                }
            }
        }

        if (null == m_TaskList && null != unTakenDailyList)
        {
            foreach (int iID in unTakenDailyList)
            {
                if (null == m_QuestConfig.GetConfigByKey(iID))
                {
                    QueryGiveUpQuest(iID);
                    continue;
                }
                CreateQuestData(iID, 0);
                Singleton<UnLockMG>.Ins.CheckQuestUnLock(iID, UnLockQuest);
                EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, iID);
            }
        }

        //检查是否有主线任务，没有则设置为上一次完成的那个
        if (mainID == 0)
        {
            // With no main quest loaded, the last rewarded main quest is rewarded again so that
            // its successor is created. A stored value of 0 makes QuestMain start from the
            // FirstMainQuestID setting.
            int taskID = Singleton<DataCenter>.Ins.m_PlayerData._LastMainQuest;
            m_QuestList[QuestMode.Main].RewardQuest(taskID);
        }

        //检查是否所有子线任务都已经激活
        if (subID.Count != Singleton<ConfigMG>.Ins.m_SubQuestTable.GetConfig().Count)
        {
            // This block runs only when the active SubType count differs from the number of
            // configured sub chains. finishs is pruned in place of IDs missing from the table, IDs
            // whose SubType is 1, and IDs from chains already active.
            if (null != m_TaskList)
            {
                List<int> removeList = new List<int>();
                foreach (int id in m_TaskList.finishs)
                {
                    QuestConfig qc = m_QuestConfig.GetConfigByKey(id);
                    if (null == qc)
                    {
                        removeList.Add(id);
                        continue;
                    }
                    if (qc.SubType == 1)
                    {
                        removeList.Add(id);
                        continue;
                    }
                    if (subID.Exists(delegate(int x) { return x == qc.SubType; }))
                    { //把已经激活的子线任务去掉
                        removeList.Add(id);
                        continue;
                    }
                }
                foreach (int id in removeList)
                {
                    m_TaskList.finishs.Remove(id);
                }
            }
            // For each configured chain that is not already active, the walk starts at
            // FirstQuestID and follows NextQuestID while the ID is in finishs. For example, if 101
            // leads to 102 and 102 leads to 103, with 101 and 102 finished, InitQuest receives
            // 103.
            foreach (KeyValuePair<int, SubQuestConfig> kv in Singleton<ConfigMG>.Ins.m_SubQuestTable.GetConfig())
            {
                int taskid = kv.Value.FirstQuestID;
                // Compares the SubType of the chain's first quest against the SubTypes already
                // active.
                if (subID.Exists(delegate(int x) { return x == m_QuestConfig.GetConfigByKey(taskid).SubType; }))
                { //执行到这里就是说，这条子线已经过了某个子ID，就不用再初始化了，直接走下条子线
                    continue;
                }
                if (null != m_TaskList)
                {
                //如果这个任务在finish里，表明这条子线终结；否则，子线被截断
                    while (m_TaskList.finishs.Exists(delegate(int x) { return x == taskid; }))
                    {
                        taskid = m_QuestConfig.GetConfigByKey(taskid).NextQuestID;
                    }
                }
                m_QuestList[QuestMode.Sub].InitQuest(taskid);
            }
            // The daily handler's InitQuest is called for loaded daily quests only inside this
            // branch.
            foreach (int iID in dailyID)
            {
                m_QuestList[QuestMode.Daily].InitQuest(iID);
            }
        }

        // Final pass that removes stored entries whose config has Showtype 2.
        foreach (KeyValuePair<int, QuestData> kv in Singleton<DataCenter>.Ins.m_QuestDatas)
        {
            if (m_QuestConfig.GetConfigByKey(kv.Key).Showtype == 2)
            {
                Singleton<DataCenter>.Ins.m_QuestDatas.Remove(kv.Key);
            }
        }
    }

    /// <summary>
    /// Collects every QuestType 3 config whose Showtype is not 2 and that is not in finishTaskList
    /// (all of them when the list is null). It then drops IDs already among the loaded tasks, and
    /// creates each remaining one as Locked and runs its unlock check. For example, daily configs
    /// 1, 2 and 3 with finishTaskList [2] and loaded task 3 leave [1].
    /// </summary>
    public void TakeLeftDailyQuest(List<int> finishTaskList)
    {
        unTakenDailyList = new List<int>();
        Dictionary<int, QuestConfig> dict = m_QuestConfig.GetConfig();
        foreach (QuestConfig qc in dict.Values)
        {
            if (qc.Showtype == 2) { continue; }
            if (qc.QuestType != 3) { continue; }

            //如果为null，直接添加ID
            //如果不为null，则finishTaskList必为任务项，所以判断是否包含字段
            if (null != finishTaskList && !finishTaskList.Contains(qc.ID))
            {
                unTakenDailyList.Add(qc.ID);
            }
            else if (null == finishTaskList)
            {
                unTakenDailyList.Add(qc.ID);
            }
        }

        // Loaded tasks are excluded here because InitQuestList creates and accepts them
        // separately.
        if (null != m_TaskList)
        {
            foreach (Cmd.Task task in m_TaskList.tasks)
            {
                if (unTakenDailyList.Contains(task.taskidx))
                {
                    unTakenDailyList.Remove(task.taskidx);
                }
            }
        }

        foreach (int iID in unTakenDailyList)
        {
            CreateQuestData(iID, 0);
            Singleton<UnLockMG>.Ins.CheckQuestUnLock(iID, UnLockQuest);
            EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, iID);
        }
    }
}
