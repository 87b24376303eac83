/*
 * Listens for ConsumeToken, and Init seeds progress from the achievement controller's stored
 * consumeToken value. Update ignores the payload and calls UpdateWithInitAchieveFunc.
 * ConsumeTokenFromZeroOnLogic, by contrast, keeps the inherited starting value.
 */
using UnityEngine;

public class ConsumeTokenLogic : EventLogic {

	public ConsumeTokenLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.ConsumeToken;
	}
	
	protected override void Init()
	{
		m_Achieve = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().
			consumeToken;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class ConsumeTokenLogicFactory : EventLogicFactory
{
	public ConsumeTokenLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new ConsumeTokenLogic();
	}
}
