/*
 * Init seeds progress from the achievement controller's stored progrdcontinuous value. Update
 * ignores the payload and calls UpdateWithInitAchieveFunc. The factory's name follows the
 * <event>LogicFactory pattern that GameEventMG resolves by reflection.
 */
using UnityEngine;

public class ChallengeTrialsLevelContinuousLogic : EventLogic {
	
	public ChallengeTrialsLevelContinuousLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve =  Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().
			progrdcontinuous;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}

public class ChallengeTrialsLevelContinuousLogicFactory : EventLogicFactory
{
	public ChallengeTrialsLevelContinuousLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new ChallengeTrialsLevelContinuousLogic();
	}
}
