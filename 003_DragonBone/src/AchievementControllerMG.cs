/*
 * Keeps every achievement from the scoremain config table, together with the player's progress
 * counters, and decides which ones to show and which to ask the server to grant. Initialize builds
 * an instance, turns each config row into an AchievementData and registers game-event listeners.
 * Server replies set hasFinished and hasPrized through UpdateAchievementData,
 * PopFinishedAchievement and ChangePrizedAchievementData. Each of these then rebuilds the display
 * list, the per-type dictionary and the not-finished list, in that order. Game events update the
 * counters and send an extract request for each unfinished achievement whose condition code
 * matches and whose threshold is met. Finished achievements queue popups that are shown one at a
 * time.
 */
using Cmd;
using Net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AchievementControllerMG : IAchievementController
{
    /// <summary>
    /// 玩家达成成就的积累条件数值
    /// </summary>
    public AchieveConditionDataStore achieveConditionDataStore = new AchieveConditionDataStore();

    /// <summary>
    /// 成就条件数据配置表
    /// </summary>
    public List<AchievementData> achievementConditionData = new List<AchievementData>();

    /// <summary>
    /// 没有else完成的成就，以便实时对比达成条件
    /// </summary>
    List<AchievementData> NotFinishedAchievementData = new List<AchievementData>();

    /// <summary>
    /// 界面某时刻相关类别要显示的成就，包含已完成和未完成
    /// </summary>
    public List<AchievementData> CurrentShowAchievementData = new List<AchievementData>();

    /// <summary>
    /// 界面某时刻相关类别要显示的成就字典
    /// key为type类别，value为对应的成就
    /// </summary>
    public Dictionary<int, List<AchievementData>> CurrentAchievementDictionary = new Dictionary<int, List<AchievementData>>();
    
    /// <summary>
    /// Popup queue: the head entry is the one on screen and is removed only when its popup
    /// finishes, so a non-empty queue means a popup is showing.
    /// </summary>
    List<AchieveData> AchievementNoticeWaitLsit = new List<AchieveData>();

    /// <summary>
    /// 重初始化AchievementControllerMG
    /// 为了永久存储（非Mono）AchievementControllerMG实例
    /// 所以不使用静态类单例
    /// </summary>
    /// <returns></returns>
    public AchievementControllerMG()
    {
    }

    /// <summary>
    /// The constructor leaves everything empty; this factory also loads the config rows and
    /// registers the listeners, so instances should come from here.
    /// </summary>
    public static AchievementControllerMG Initialize()
    {
        AchievementControllerMG achievementControllerMG = new AchievementControllerMG();
        achievementControllerMG.initAchievementData();
        return achievementControllerMG;
    }

    /// <summary>
    /// 发送请求，从服务器获得Achievement信息
    /// </summary>
    public void LoadAllAchievementFromSrv()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ACHIEVES,null);
    }

    public void ReloadtAchievementDataStore()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ACHIEVEDETAIL, null);
    }

    /// <summary>
    /// 初始化成就成就完成情况的变量
    /// 该过程不会判断成就是否完成
    /// 该变量的变化会导致成就判断
    /// </summary>
    public void onInitAchievementDataReceived(AchieveDetailData data)
    {
        achieveConditionDataStore.logincontinuous = data.logincontinuous;
        achieveConditionDataStore.progrdcontinuous = data.progrdcontinuous;
        achieveConditionDataStore.compcount = data.compcount;
        achieveConditionDataStore.consumeToken = data.consumetoken;
        achieveConditionDataStore.rechargeToken = data.rechargetoken;
        achieveConditionDataStore.killedMonsterNum = data.monsternum;
    }

    public AchieveConditionDataStore GetAchieveConditionDataStore()
    {
        return achieveConditionDataStore;
    }

    /// <summary>
    /// 设置挑战最高层数
    /// </summary>
    /// <param name="score"></param>
    public void SetChallengeScore(int score)
    {
        achieveConditionDataStore.ChallengeScore = score;
    }

    /// <summary>
    /// 初始化该界面所有成就
    /// 并且注册所有需要监听的事件的事件
    /// </summary>
    void initAchievementData()
    {
        AchievementNoticeWaitLsit.Clear();
        achievementConditionData.Clear();
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Gold_Update, updateAchievementHoldGold);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Store_Killed_Monster, updateAchievementKilledMonster);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Progrd_Score_Change, updateAchievementHoldChallengeScroe);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Pass_Level, updateAchievementPassLevel);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Store_Compcount, updateAchievementCompoundItemNum);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Get_Item, updateAchievementHoldItem);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Store_Consume_Token, updateAchievementCostToken);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Store_Recharge_Token, updateAchievementPayToken);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Achievement_Data_Level_Up, updateAchievementOneHeroLevelMax);
        // Both consecutive-days handlers listen to the same reload event; one checks condition 13
        // and the other condition 14, each against the event payload.
        Singleton<NotificationMG>.Ins.AddListener<AchieveDetailData>(AllEvent.Achievement_Data_Store_Reload, updateAchievementConsecutiveManyDaysChallenge);
        Singleton<NotificationMG>.Ins.AddListener<AchieveDetailData>(AllEvent.Achievement_Data_Store_Reload, updateAchievementConsecutiveManyDaysLogin);

        // The popup's own onFinishedPlay callback and this event both advance the popup queue
        // through the same method.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Achievement_Pop_Finished, AchievementPopFinished);

        // Each config row becomes one entry that starts unfinished and unprized. Demand becomes
        // the prerequisite id, where 0 means no prerequisite.
        foreach (KeyValuePair<int, ScoremainConfig> kv in Singleton<ConfigMG>.Ins.m_ScoremainTable.GetConfig())
        {
            AchievementData achieveData = new AchievementData(kv.Value.ID, false);
            achieveData.beforeAchieveID = kv.Value.Demand;
            achieveData.condition = kv.Value.Condition;
            achieveData.type = kv.Value.Type;
            
            achieveData.condition_Value1 = kv.Value.Data1;
            achieveData.condition_Value2 = kv.Value.Data2;
            achieveData.condition_Value3 = kv.Value.Data3;
            achieveData.hasPrized = false;
            achievementConditionData.Add(achieveData);
        }
        // At this point no flags are set, so the display list holds only achievements with no
        // prerequisite.
        initCurrentShowAchievement();
        initNotFinishedAchievement();
    }

    /// <summary>
    /// Drops the popup that just ended and shows the next one. Does nothing when the queue is
    /// already empty.
    /// </summary>
    void AchievementPopFinished()
    {
        if (AchievementNoticeWaitLsit.Count < 1)
        {
            return;
        }
        else
        {
            AchievementNoticeWaitLsit.RemoveAt(0);
            createAchievementPopBox();
        }
    }

    void createAchievementPopBox()
    {
        if (AchievementNoticeWaitLsit.Count < 1)
        {
            return;
        }

        // Reads the head without removing it; AchievementPopFinished removes it once the popup has
        // played.
        int achieveid = AchievementNoticeWaitLsit[0].templateidx;
        ScoremainConfig scoremainConfig = Singleton<ConfigMG>.Ins.m_ScoremainTable.GetConfigByKey(achieveid);
        string strName = Localization.instance.Get(scoremainConfig.Name);
        GameObject go = UiFactory.Ins.ShowUI(UiPrefabName.AchievementPopBox, false, false, UIEffectType.None, true);
        go.GetComponent<AchievementPopBoxLogic>()._achieveName.text = strName;
        // Chaining the callback makes each popup start the next one when it ends.
        go.GetComponent<AchievementPopBoxLogic>().onFinishedPlay = AchievementPopFinished;
    }

    /// <summary>
    /// 更新成就的完成情况
    /// 判断服务器返回的成就是否已经完成
    /// </summary>
    public void UpdateAchievementData(List<AchieveData> list)
    {
        // Flags must be set first, because both rebuilds read hasFinished and hasPrized.
        initHasPrizedAchievement(list);
        initCurrentShowAchievement();//重新初始化显示的成就
        initNotFinishedAchievement();//重新初始化没有完成的成就
    }

    /// <summary>
    /// 杀怪成就之类，已在服务器成就检测完成
    /// 客户端检测即可弹出提示框
    /// </summary>
    /// <param name="achieve_list"></param>
    public void PopFinishedAchievement(AchieveList achieve_list)
    {
        // Checked before adding. If a popup is already showing, new entries only join the queue.
        // Example: one popup is showing and two arrive, so the queue holds three and each finish
        // shows the next.
        bool wasEmpty = AchievementNoticeWaitLsit.Count < 1;
        for (int i = 0; i < achieve_list.list.Count; i++)
        {
            int achieveid = achieve_list.list[i].templateidx;
            AchievementNoticeWaitLsit.Add(achieve_list.list[i]);
            // Setting hasFinished in the master table is what makes initNotFinishedAchievement
            // drop these entries, so handlers stop requesting them.
            foreach (AchievementData achievementdata in achievementConditionData)
            {
                if (achievementdata.id == achieveid)
                {
                    achievementdata.hasFinished = true;
                }
            }
        }

        initCurrentShowAchievement();//重新初始化显示的成就
        initNotFinishedAchievement();//重新初始化没有完成的成就
        if (wasEmpty)
        {
            createAchievementPopBox();
        }
    }

    /// <summary>
    /// 根据服务器传过来的数据设置成就完成情况
    /// </summary>
    /// <param name="hasFinished">服务器传过来的已完成成就的数据</param>
    void initHasPrizedAchievement(List<AchieveData> hasFinished)
    {
        // Only ever sets flags to true and never clears them. An entry counts as prized only when
        // the matching server record has isget == 1.
        foreach (AchievementData item in achievementConditionData)
        {
            for (int i = 0; i < hasFinished.Count; i++)
            {
                if (hasFinished[i].templateidx == item.id)
                {
                    item.hasFinished = true;
                    if (hasFinished[i].isget == 1)
                        item.hasPrized = true;
                }
            }
        }
    }

    /// <summary>
    /// 用于判断成就红点是否显示
    /// </summary>
    /// <returns></returns>
    public int GetNotAwardAchievementNum()
    {
        int num = 0;
        foreach (AchievementData item in achievementConditionData)
        {
            if (item.hasFinished && !item.hasPrized)
            {
                num++;
            }
        }
        return num;
    }

    public List<AchievementData> GetCurrentShowAchievementData()
    {
        return CurrentShowAchievementData;
    }

    public Dictionary<int, List<AchievementData>> GetCurrentAchievementDictionary()
    {
        return CurrentAchievementDictionary;
    }

    /// <summary>
    /// After marking the entry prized, the rebuild lets any achievement whose prerequisite is this
    /// one appear in the display list.
    /// </summary>
    public void ChangePrizedAchievementData(int achieveid)
    {
        foreach (AchievementData item in achievementConditionData)
        {
            if (item.id == achieveid)
            {
                item.hasPrized = true;
            }
        }
        initCurrentShowAchievement();//重新初始化显示的成就
        initNotFinishedAchievement();//重新初始化没有完成的成就
    }

    /// <summary>
    /// Linear search of the full table; returns null when no entry has the id.
    /// </summary>
    AchievementData GetAchievementDataByID(int achieveid)
    {
        foreach (AchievementData item in achievementConditionData)
        {
            if (item.id == achieveid)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 初始化显示的成就，
    /// 该方法在界面打开前、成就状态更新时，调用
    /// 获得该时刻当前需要显示的成就，
    /// 该过程不显示已经领取的成就
    /// </summary>
    void initCurrentShowAchievement()
    {
        // The menu notice is broadcast before the lists below are rebuilt.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.Achieve);
        CurrentShowAchievementData.Clear();
        //遍历所有数据将没领取的成就加入界面数据链表返回
        //首先遍历所有的没有前置的成就
        foreach (AchievementData item in achievementConditionData)
        {
            //如果前置成就为0说明该条成就没有前置成就
            if (item.beforeAchieveID == 0)
            {
                if (!item.hasPrized)
                {
                    CurrentShowAchievementData.Add(item);
                }
            }
            else//如果该条成就有前置内容判断是否该显示该成就：判断其前置成就是否领取
            {
                // A chained achievement is shown only once its prerequisite is prized. Example:
                // with A (id 1, Demand 0) and B (Demand 1), B stays hidden until A is prized; then
                // A drops out and B appears.
                if (!item.hasPrized && GetAchievementDataByID(item.beforeAchieveID).hasPrized)
                {
                    CurrentShowAchievementData.Add(item);
                }
            }

        }
        //排序：已经完成的排到显示的最后面
        for (int i = 0; i < CurrentShowAchievementData.Count; i++)
        {
            for (int j = i + 1; j < CurrentShowAchievementData.Count; j++)
            {
                if (!CurrentShowAchievementData[i].hasFinished && CurrentShowAchievementData[j].hasFinished)
                {
                    AchievementData temp = CurrentShowAchievementData[i];
                    CurrentShowAchievementData[i] = CurrentShowAchievementData[j];
                    CurrentShowAchievementData[j] = temp;
                    break;
                }
            }
        }

        // Must be cleared because InitCurrentAchievementDictionaryByType uses Add, which throws on
        // a key that is already present.
        CurrentAchievementDictionary.Clear();//字典要清空
        //字典确定
        for (int i = 1; i < 7; i++)
        {
            InitCurrentAchievementDictionaryByType(i);
        }

    }

    /// <summary>
    /// Unlike the display list, this includes every achievement of the type whatever its prize or
    /// prerequisite state. Example: [prized, unfinished, finished-unprized] becomes [prized,
    /// finished-unprized, unfinished] after the first pass and [finished-unprized, unfinished,
    /// prized] after the second.
    /// </summary>
    void InitCurrentAchievementDictionaryByType(int type)
    {
        List<AchievementData> templist = new List<AchievementData>();
        templist.Clear();
        foreach (AchievementData item in achievementConditionData)
        {
            if (item.type == type)
            {
                templist.Add(item);
            }
        }
        //显示未完成的成就在上面
        for (int i = 0; i < templist.Count; i++)
        {
            for (int j = i + 1; j < templist.Count; j++)
            {
                if (!templist[i].hasFinished && templist[j].hasFinished)
                {
                    AchievementData temp = templist[i];
                    templist[i] = templist[j];
                    templist[j] = temp;
                    break;
                }
            }
        }
        //已完成未领取的成就显示在上面
        for (int i = 0; i < templist.Count; i++)
        {
            for (int j = i + 1; j < templist.Count; j++)
            {
                if (templist[i].hasPrized && !templist[j].hasPrized)
                {
                    AchievementData temp = templist[i];
                    templist[i] = templist[j];
                    templist[j] = temp;
                    break;
                }
            }
        }

        CurrentAchievementDictionary.Add(type, templist);
    }

    /// <summary>
    /// 初始化成就
    /// 不包含已经完成的成就
    /// 该成就用于判断诸如击杀怪物，等未完成的成就
    /// </summary>
    void initNotFinishedAchievement()
    {
        NotFinishedAchievementData.Clear();
        //遍历所有数据将有事件通知的成就加入成就数据链表
        foreach (AchievementData item in achievementConditionData)
        {
            if (!item.hasFinished)
            {
                NotFinishedAchievementData.Add(item);
            }
        }
    }

    /// <summary>
    /// Wraps one achievement id in a list request. Nothing here marks the entry finished, so it
    /// stays checkable until a server reply sets hasFinished.
    /// </summary>
    void SendRequest(AchievementData data)
    {
        Achieve_Request request = new Achieve_Request();
        request.templateidx = data.id;
        AchieveList_Request achieveList = new AchieveList_Request();
        achieveList.list.Add(request);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<AchieveList_Request>(NetProtocol.CP_EXTRACT_ACHIEVE, achieveList);
    }

    //******************我是分隔神器
    //监听是游戏的真理！！！
    void updateAchievementKilledMonster(int killed)
    {
        achieveConditionDataStore.killedMonsterNum += killed;
        foreach (AchievementData data in NotFinishedAchievementData)
        {
            if (data.condition == 1)
            {
                if (achieveConditionDataStore.killedMonsterNum > data.condition_Value1)
                {
                    SendRequest(data);
                }
            }
        }
    }

    /// <summary>
    /// Condition 2 reads the current gold amount from the player data rather than a stored counter,
    /// and needs it to be strictly greater than the target.
    /// </summary>
    void updateAchievementHoldGold()
    {
        foreach (AchievementData data in NotFinishedAchievementData)
        {
            if (data.condition == 2)
            {
                if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) > data.condition_Value1)
                {
                    SendRequest(data);
                }
            }
        }
    }

    /// <summary>
    /// Condition 3: accumulates the recharged amount; reaching the target exactly is enough.
    /// </summary>
    void updateAchievementPayToken(int Paytoken)
    {
        achieveConditionDataStore.rechargeToken += Paytoken;
        foreach (AchievementData data in NotFinishedAchievementData)
        {
            if (data.condition == 3)
            {
                if (achieveConditionDataStore.rechargeToken >= data.condition_Value1)
                {
                    SendRequest(data);
                }
            }
        }
    }

    /// <summary>
    /// Condition 4: accumulates the consumed amount; reaching the target exactly is enough.
    /// </summary>
    void updateAchievementCostToken(int costToken)
    {
        achieveConditionDataStore.consumeToken += costToken;
        foreach (var data in NotFinishedAchievementData)
        {
            if (data.condition == 4)
            {
                if (achieveConditionDataStore.consumeToken >= data.condition_Value1)
                {
                    SendRequest(data);
                }
            }
        }
    }

    void updateAchievementHoldGem()
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 5)
            {
                
            }
        }
    }


    void updateAchievementOneHeroEquipItem()
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 6)
            {
                
            }
        }
    }


    void updateAchievementManyHerosEquipItem()
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 7)
            {
                
            }
        }
    }
    
    /// <summary>
    /// Condition 8: accumulates the compound count; reaching the target exactly is enough.
    /// </summary>
    void updateAchievementCompoundItemNum(int addNum)
    {
        achieveConditionDataStore.compcount += addNum;
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 8)
            {
                if (achieveConditionDataStore.compcount >= item.condition_Value1)
                {
                    SendRequest(item);
                }
            }
        }
    }

    /// <summary>
    /// Condition 9 needs the passed level's config id to equal the target exactly; it is not a
    /// threshold.
    /// </summary>
    void updateAchievementPassLevel(int level_configid)
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 9) 
            {
                if (level_configid == item.condition_Value1)
                {
                    SendRequest(item);
                }
            }
        }
    }

    /// <summary>
    /// Condition 10 compares the score from the event and does not store it.
    /// </summary>
    void updateAchievementHoldChallengeScroe(int score)
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition ==10)
            {
                if (score >= item.condition_Value1)
                {
                    SendRequest(item);
                }
            }
        }
    }

    /// <summary>
    /// Condition 11: qualifies as soon as any hero's level reaches the target. The break keeps it
    /// to one request per achievement per event.
    /// </summary>
    void updateAchievementOneHeroLevelMax()
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 11)
            {
                foreach (var hero in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
                {
                    if (hero._Level >= item.condition_Value1)
                    {
                        SendRequest(item);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Condition 12 needs the obtained item's config id to equal the target exactly.
    /// </summary>
    void updateAchievementHoldItem(int configID)
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 12) 
            {
                if (configID == item.condition_Value1)
                {
                    SendRequest(item);
                }
            }
        }
    }

    /// <summary>
    /// Condition 13 reads the streak from the reload payload, not from achieveConditionDataStore.
    /// </summary>
    void updateAchievementConsecutiveManyDaysChallenge(AchieveDetailData adata)
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 13)
            {
                if (adata.progrdcontinuous >=item.condition_Value1)
                {
                    SendRequest(item);
                }
            }
        }
    }

    /// <summary>
    /// Condition 14 also reads its streak from the reload payload.
    /// </summary>
    void updateAchievementConsecutiveManyDaysLogin(AchieveDetailData adata)
    {
        foreach (var item in NotFinishedAchievementData)
        {
            if (item.condition == 14)
            {
                if (adata.logincontinuous >= item.condition_Value1)
                {
                    SendRequest(item);
                }
            }
        }
    }
}
