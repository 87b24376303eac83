/*
 * Listens for RechargeTokenToday, and Init seeds progress from DataCenter's
 * RechargeTokenTodayNums. Update ignores the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class RechargeTokenTodayLogic : EventLogic {

	public RechargeTokenTodayLogic()
	{
	}
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.RechargeTokenToday;
	}
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.RechargeTokenTodayNums;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class RechargeTokenTodayLogicFactory : EventLogicFactory
{
	public RechargeTokenTodayLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new RechargeTokenTodayLogic();
	}
}
