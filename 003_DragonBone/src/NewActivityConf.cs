using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Implements IComparable so lists of these entries can be sorted by completion state.
/// </summary>
public class NewActivityConf : System.IComparable {

    /// <summary>
    /// 编号id
    /// </summary>
    public int ID;

    public int TitleType;

    public int Repeat;

    public int Cycle;

    public int ShowType;

    /// <summary>
    /// 活动名称
    /// </summary>
    public string Title;

    /// <summary>
    /// 具体起始时间格式（2012010112……）
    /// </summary>
    public string BeginTime;

    /// <summary>
    /// 具体结束时间格式（2012010112……）
    /// </summary>
    public string EndTime;

    /// <summary>
    /// 时间显示
    /// </summary>
    public string TimeShow;

    /// <summary>
    /// 具体活动介绍
    /// </summary>
    public string Message;

    /// <summary>
    /// 组合活动条件描述配置id
    /// </summary>
    public string ConditionWord;

    /// <summary>
    /// 该活动的完成目标类型
    /// </summary>
    public int EventType;

    /// <summary>
    /// 额外的条件ID
    /// </summary>
    public int AdditionalID;

    /// <summary>
    /// 通关任务条件
    /// </summary>
    public int ConditionData;

    /// <summary>
    /// 组合条件类列表
    /// </summary>
    public List<NewActivityCondition> ConditionList = null;

    /// <summary>
    /// 该活动发送的新活动事件id
    /// </summary>
    public int GameEventId;

    /// <summary>
    /// 是否已经完成达成条件
    /// </summary>
    public bool IsComplete = false;

    /// <summary>
    /// 跳转窗口
    /// </summary>
    public int JumpUI;

    /// <summary>
    /// 活动基础描述 前
    /// </summary>
    public string BeforeText;

    /// <summary>
    /// 活动基础描述 后
    /// </summary>
    public string AfterText;

    /// <summary>
    /// 完成阶段生成的奖励列表
    /// </summary>
    public List<NewActivityPrize> PrizeList = null;

	/// <summary>
	/// 活动奖励是否会发
	/// </summary>
	public bool HasGetReward = false;

    /// <summary>
    /// 是否完成进度
    /// </summary>
    public bool HasDone = false;

    /// <summary>
    /// 活动剩余完成次数
    /// </summary>
    public int leftRepeatTimes;
    
    public EventLogic Logic;	//逻辑类的指针

    /// <summary>
    /// The HasDone flags of this entry and obj decide the result; null or any other type is
    /// accepted and sorts before this entry. Equal flags return 0, which puts done
    /// entries first in an ascending sort.
    /// </summary>
    public int CompareTo(object obj)
    {
        try
        {
            NewActivityConf other = obj as NewActivityConf;
            if (other == null)
            {
                return 1;
            }
            int result;
            if (HasDone == other.HasDone)
            {
                result = 0;
            }
            else if (HasDone == true)
            {
                result = -1;
            }
            else
            {
                result = 1;
            }
            return result;
        }
        catch (System.Exception e)
        {
            throw new System.Exception(e.Message);
        }
    }
}	//end of class NewActivityConf
