using System.Collections.Generic;

/// <summary>
/// Server progress for one event, keyed by Tid in m_unRewardNewActivityState.
/// </summary>
public class NewActivityState {

	private enum STATE{
		DOING = 1,	// 活动开始
		DONE = 2,	// 活动达成，可以领奖
	}
	
	// 活动ID
	public int	Tid;
	// 活动状态 1 => 进行中，2 => 完成但未领奖
	public int	State;
	// 计数时间
	public int	Time;
	// 已重复数
	public int HasRepeatCount;

	// 活动条件
	public List<NewActivityCondition> ConditionList;
}
