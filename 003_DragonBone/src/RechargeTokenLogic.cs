/*
 * Listens for RechargeToken, and Init seeds progress from the achievement controller's stored
 * rechargeToken value. Update ignores the payload. OwnTokenLogic listens for the same event but
 * seeds from the currency held.
 */
using UnityEngine;

public class RechargeTokenLogic : EventLogic {

	public RechargeTokenLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.RechargeToken;
	}
	
	protected override void Init()
	{
		m_Achieve = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().
			rechargeToken;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class RechargeTokenLogicFactory : EventLogicFactory
{
	public RechargeTokenLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new RechargeTokenLogic();
	}
}
