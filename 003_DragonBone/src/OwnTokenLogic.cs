/*
 * Listens for RechargeToken, and Init seeds progress with the amount of TOKEN currency the player
 * holds. Update ignores the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class OwnTokenLogic : EventLogic {

	public OwnTokenLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.RechargeToken;
	}
	protected override void Init()
	{
		m_Achieve = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN);
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class OwnTokenLogicFactory : EventLogicFactory
{
	public OwnTokenLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new OwnTokenLogic();
	}
}
