/*
 * Keeps a count, per activity type, of activities the player can still act on, and uses those
 * counts to switch one notice effect object on or off. The counts live in a ten-slot array indexed
 * by activity type. UpdateActivtyCounts rebuilds types 2, 3, 4, 8 and 9 from the activity config
 * table and the completed-activity records in DataCenter, while slot 5 mirrors the static daily
 * free count. Other code reaches this component through the static s_Instance set in Awake,
 * reports finished activities through AddEndActive and SubActivitySubItemCount, and pushes the
 * free count through UpdateFreeCounts. An Endtime of length 3 or 4 marks a daily time-of-day
 * window; other entries get a full date window when both time strings are longer than one
 * character.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using Cmd;

public class BenefitActivityData : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently awakened instance. Methods here call through it without a null
    /// check.
    /// </summary>
    public static BenefitActivityData s_Instance = null;

    /// <summary>
    /// Indexed by activity type 0 to 9. UpdateActivtyCounts writes only slots 2, 3, 4, 5, 8 and 9.
    /// </summary>
    int[] m_ActivetyItemCounts = new int[10];
    /// <summary>
    /// Static so the value outlives any one instance; UpdateActivtyCounts copies it into slot 5 on
    /// every rebuild.
    /// </summary>
    public static int s_iTodyFreeCount;
    /// <summary>
    /// The notice effect toggled by UpdateUIEffect, which does nothing to it while it is null.
    /// </summary>
    GameObject m_EffectGo;
    /// <summary>
    /// Unix time taken once in Start. The full-date window checks compare against this value, not
    /// the live clock.
    /// </summary>
    double m_dCurrentTime;
    void Awake()
    {
        s_Instance = this;
    }

    void Start()
    {

        m_dCurrentTime = UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now);

        // Clearing the flag here means the zeroing runs only once each time the flag is raised.
        if (DataCenter.Ins.mGameLoginLogicData.needLoadActivityData)
        {
            DataCenter.Ins.mGameLoginLogicData.needLoadActivityData = false;
            for (int i = 0; i < 10; i++)
            {
                m_ActivetyItemCounts[i] = 0;
            }
        }
        // Builds the counts and the effect state right after start.
        OnReciveEndActiveData();

    }
    /// <summary>
    /// 判断是否有某种活动
    /// </summary>
    /// <param name="iType"></param>
    /// <returns></returns>
    public bool HasActivity(int iType)
    {
        // Only the first config entry of the requested type decides the result; later entries of
        // that type are never checked.
        Dictionary<int, ActivityConfig> dicConfig = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfig();
        foreach (var item in dicConfig)
        {
            if (item.Value.Type == iType)
            {
                bool bAdd = true;
                // For a daily-window entry the answer rests on two fixed config entries. The type
                // counts as absent only when both have been received inside their windows.
                if (item.Value.Endtime.Length == 3 || item.Value.Endtime.Length == 4)
                {
                    ActivityConfig ac1 = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170008001);
                    ActivityConfig ac2 = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170008002);

                    if (s_Instance.IsLimitPostingActive(ac1) && s_Instance.IsLimitPostingActive(ac2))
                    {
                        bAdd = false;
                    }
                }
                else
                {
                    // A date-window entry counts as absent when the start time falls outside
                    // [begin, end]. If either string is one character or shorter, there is no
                    // window and the entry counts as present.
                    if (item.Value.BeginTime.Length > 1 && item.Value.Endtime.Length > 1)
                    {
                        double dBeginTime = UnityUtility.GetTimeFromString(item.Value.BeginTime);
                        double dEndTime = UnityUtility.GetTimeFromString(item.Value.Endtime);
                        if (!(m_dCurrentTime >= dBeginTime && m_dCurrentTime <= dEndTime))
                        {
                            bAdd = false;
                        }
                    }
                }
                return bAdd;
            }
        }
        return false;
    }
    /// <summary>
    /// 某个活动次数
    /// </summary>
    /// <param name="iIndex"></param>
    /// <returns></returns>
    public int ActivitySubItemCount(int iIndex)
    {
        // iIndex must lie in 0 to 9, the range of the array.
        return m_ActivetyItemCounts[iIndex];
    }
    /// <summary>
    /// 获得所有活动ID的次数
    /// </summary>
    /// <param name="iIndex"></param>
    /// <returns></returns>
    public int GetAvalableSubActivityCount(int iIndex)
    {
        // Unlike HasActivity, this counts every config entry of the type instead of stopping at
        // the first.
        int iRet = 0;
        Dictionary<int, ActivityConfig> dicConfig = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfig();
        foreach (var item in dicConfig)
        {
            if (item.Value.Type == iIndex)
            {
                bool bAdd = true;
                // Daily-window entries skip the time check here and are judged only by the
                // received test below.
                if (item.Value.Endtime.Length == 3 || item.Value.Endtime.Length == 4)
                {
                }
                else
                {
                    if (item.Value.BeginTime.Length > 1 && item.Value.Endtime.Length > 1)
                    {
                        double dBeginTime = UnityUtility.GetTimeFromString(item.Value.BeginTime);
                        double dEndTime = UnityUtility.GetTimeFromString(item.Value.Endtime);
                        if (!(m_dCurrentTime >= dBeginTime && m_dCurrentTime <= dEndTime))
                        {
                            bAdd = false;
                        }
                    }
                }

                // A received non-repeating entry is excluded, whatever its window.
                if (IsPostingActive(item.Value))
                {
                    bAdd = false;
                }

                // Type 8 entries are always counted, overriding both the window check and the
                // received check; for example, three type 8 entries give 3.
                if (item.Value.Type == 8)
                {
                    bAdd = true;
                }

                if (bAdd)
                {
                    iRet++;
                }
            }
        }
        return iRet;
    }
    /// <summary>
    /// 接收已完成的活动数据
    /// </summary>
    public void OnReciveEndActiveData()
    {
        // The counts must be rebuilt before UpdateUIEffect reads them.
        UpdateActivtyCounts();
        UpdateUIEffect();
    }
    /// <summary>
    /// 是否领取过
    /// </summary>
    /// <param name="ac"></param>
    /// <returns></returns>
    public static bool IsPostingActive(ActivityConfig ac)
    {
        // True only for a non-repeating config (Repeat 0) whose ID appears among the completed
        // records. Repeating configs and an empty record list both give false.
        for (int i = 0; i < DataCenter.Ins.m_EndActivetyDatas.Count; i++)
        {
            if (ac.Repeat == 0)
            {
                if (DataCenter.Ins.m_EndActivetyDatas[i].templateidx == ac.ID)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 是否可以领取
    /// </summary>
    /// <param name="ac"></param>
    /// <returns></returns>
    public static bool IsCanGetAward(ActivityConfig ac)
    {
        // Returns false when a matching record exists and the config either does not repeat or is
        // repeating (Repeat 1) with isget set to 1. Any Repeat value other than 1 acts as
        // non-repeating. With no matching record the result is true.
        for (int i = 0; i < DataCenter.Ins.m_EndActivetyDatas.Count; i++)
        {
            if (DataCenter.Ins.m_EndActivetyDatas[i].templateidx == ac.ID)
            {
                if (ac.Repeat == 1)
                {
                    if (DataCenter.Ins.m_EndActivetyDatas[i].isget == 1)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// 是否领取过 有领取时间限制的
    /// </summary>
    /// <param name="ac"></param>
    /// <returns></returns>
    public bool IsLimitPostingActive(ActivityConfig ac)
    {
        // A matching record counts only if its updatetime falls in [begin, end), as converted by
        // GetTimeForHourString.
        for (int i = 0; i < DataCenter.Ins.m_EndActivetyDatas.Count; i++)
        {
            if (DataCenter.Ins.m_EndActivetyDatas[i].templateidx == ac.ID)
            {

                if (UnityUtility.GetTimeForHourString(ac.BeginTime) <= DataCenter.Ins.m_EndActivetyDatas[i].updatetime
                    && UnityUtility.GetTimeForHourString(ac.Endtime) > DataCenter.Ins.m_EndActivetyDatas[i].updatetime)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 更新活动数据
    /// </summary>
    public void UpdateActivtyCounts()
    {
        // clear
        m_ActivetyItemCounts[2] = 0;
        // Slots 0, 1, 6 and 7 are never written here and keep whatever they held.
        m_ActivetyItemCounts[4] = 0;
        m_ActivetyItemCounts[3] = 0;
        m_ActivetyItemCounts[8] = 0;
        m_ActivetyItemCounts[9] = 0;

        // Slot 5 is taken straight from the free count rather than from the config table.
        m_ActivetyItemCounts[5] = s_iTodyFreeCount;

        Dictionary<int, ActivityConfig> dicConfig = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfig();
        foreach (var item in dicConfig)
        {
            bool bAdd = true;
            if (item.Value.Endtime.Length == 3 || item.Value.Endtime.Length == 4)
            {
                double dTimeNow = UnityUtility.GetTimeForHourString(string.Empty);// today hor minute.
                double dStime = UnityUtility.GetTimeForHourString(item.Value.BeginTime);
                double dEtime = UnityUtility.GetTimeForHourString(item.Value.Endtime);
                // The check is inclusive at both ends. An entry inside its window is still dropped
                // if a record shows it was received within the window.
                if (!(dTimeNow >= dStime && dTimeNow <= dEtime))
                {
                    bAdd = false;
                }
                // 是否可领取
                if (bAdd)
                {
                    ActivityConfig ac = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(item.Value.ID);
                    if (!s_Instance.IsLimitPostingActive(ac))
                        bAdd = true;
                    else
                        bAdd = false;
                }
            }
            else
            {
                if (item.Value.BeginTime.Length > 1 && item.Value.Endtime.Length > 1)
                {
                    double dBeginTime = UnityUtility.GetTimeFromString(item.Value.BeginTime);
                    double dEndTime = UnityUtility.GetTimeFromString(item.Value.Endtime);
                    if (!(m_dCurrentTime >= dBeginTime && m_dCurrentTime <= dEndTime))
                    {
                        bAdd = false;
                    }
                }
            }

            if (bAdd)
            {
                // Types 2 and 4 also need the player to meet Condition1 (see ValidateActive) and
                // must not have been received.
                if (item.Value.Type == 2
                    || item.Value.Type == 4)
                {
                    if (ValidateActive(item.Value))
                    {
                        if (!IsPostingActive(item.Value))
                        {
                            m_ActivetyItemCounts[item.Value.Type]++;
                        }
                    }
                }
                else if (item.Value.Type == 3)
                {
                    if (!IsPostingActive(item.Value))
                    {
                        m_ActivetyItemCounts[item.Value.Type]++;
                    }
                }
                else if (item.Value.Type == 8)      // 团购
                {
                    bool isPastActive = IsPostingActive(item.Value);
                    if (!isPastActive)
                    {
                        m_ActivetyItemCounts[item.Value.Type]++;
                    }
                }
                else if (item.Value.Type == 9)
                {
                    //首充礼包活动
                    //特权卡用户看到入口,且条件满足后悔隐藏
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_authcard == 1024 &&
                        BenefitActivityLogic.ValidateActive(Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170009001)))
                    {
                        // Type 9 counts only when the player's m_authcard is 1024 and
                        // BenefitActivityLogic.ValidateActive accepts config 170009001; no
                        // received check is used.
                        m_ActivetyItemCounts[item.Value.Type]++;
                    }
                }
            }
        }

        //同步主角能量箭头的出现和隐藏
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.GetEnergy);
    }

    /// <summary>
    /// Lowers one slot after the player takes an item of that type. A count never goes below zero,
    /// and an index outside 0 to 9 changes no count.
    /// </summary>
    public void SubActivitySubItemCount(int iIndex)
    {
        if (iIndex >= 0 && iIndex < 10)
        {
            if (m_ActivetyItemCounts[iIndex] > 0)
                m_ActivetyItemCounts[iIndex]--;

            UpdateUIEffect();
        }

        if (iIndex == 8)
        {
            //团购活动数量变化,更新主页左上角立即补充体力箭头的出现和隐藏
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.GetEnergy);
        }
    }
    /// <summary>
    /// 更新免费抽取次数
    /// </summary>
    /// <param name="iCount"></param>
    public void UpdateFreeCounts(int iCount,bool bRefresh)
    {
        // Updates both the static value used by later rebuilds and slot 5 directly, so the effect
        // reflects the new count without a full rebuild.
        s_iTodyFreeCount = iCount;
        m_ActivetyItemCounts[5] = s_iTodyFreeCount;
       
        UpdateUIEffect();
       
    }
    // 满足条件.
    bool ValidateActive(ActivityConfig ac)
    {
        // Type 2 needs a VIP level of at least Condition1, type 4 a role level of at least
        // Condition1, and type 3 must not have been received; every other type passes. For
        // example, Condition1 of 5 with VIP level 4 fails.
        if (ac.Type == 2)
        {
            if (DataCenter.Ins.m_PlayerData.VIPLevel < ac.Condition1)
            {
                return false;
            }
        }
        else if (ac.Type == 4)
        {
            if (UnityUtility.GetUserLevel() < ac.Condition1)// 改成角色等级.
            {
                return false;
            }
        }

        if (ac.Type == 3)
        {
            if (IsPostingActive(ac))
                return false;
        }
        return true;
    }

    public void AddEndActive(int id)
    {
        Cmd.ActivityData ad = new Cmd.ActivityData();
        ad.templateidx = id;
        ad.updatetime = (int)UnityUtility.GetTimeFromString(String.Empty);
        // A known id returns early after marking the stored record as received.
        if (IfContainsActive(id))
        {
            foreach (Cmd.ActivityData data in DataCenter.Ins.m_EndActivetyDatas)
            {
                if (data.templateidx == id)
                    data.isget = 1;
            }
            // This early return skips UpdateUIEffect, so the effect keeps its current state after
            // the record is marked.
            return;
        }

        ActivityConfig ac = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(id);
        // Type 9 records are stored already marked as received, so IsCanGetAward returns false for
        // them.
        if (ac.Type == 9)
        {
            ad.isget = 1;
        }
        // The counts are not rebuilt here, so UpdateUIEffect sees them as they were before this
        // record.
        DataCenter.Ins.m_EndActivetyDatas.Add(ad);
        UpdateUIEffect();
    }
    // 是否已完成.
    bool IfContainsActive(int id)
    {
        foreach (Cmd.ActivityData data in DataCenter.Ins.m_EndActivetyDatas)
        {
            if (data.templateidx == id)
            { return true; }
        }
        return false;
    }

    void UpdateUIEffect()
    {
        // The effect shows when any type has a positive count and HasActivity reports that type
        // present. For example, slot 5 at 2 with no type 5 config entry leaves the effect hidden.
        bool bFlag = false;
        for (int i = 0; i < 10; i++)
        {
            if (m_ActivetyItemCounts[i] > 0 && HasActivity(i))
            {
                bFlag = true;
                break;
            }
        }

        if (m_EffectGo != null)
            m_EffectGo.SetActive(bFlag);
    }

    void Update()
    {
    }

}
