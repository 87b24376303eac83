/*
 * Init sets progress to 1 once the player's last main quest id has reached AdditionalID, and to 0
 * otherwise.
 */
using UnityEngine;

public class RewardMainQuestLogic : EventLogic
{

	public RewardMainQuestLogic()
	{
	}
	
	protected override void Init()
	{
		// 判断是否已经通过了任务
		if(DataCenter.Ins.m_PlayerData._LastMainQuest >= _Condition.AdditionalID)
		{
			m_Achieve = 1;
		}
		else
		{
			m_Achieve = 0;	// 任务未完成
		}
	}
	
	public override void Update (object _Data)
	{
		// Any quest id at or beyond AdditionalID counts, so each such event adds one through
		// UpdateWithAchieveAddOneFunc.
		int mainQuestId = (int)_Data;
		if(mainQuestId < _Condition.AdditionalID)
		{
			return;
		}
		UpdateWithAchieveAddOneFunc();
	}
}

public class RewardMainQuestLogicFactory : EventLogicFactory
{
	public RewardMainQuestLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new RewardMainQuestLogic();
	}
}
