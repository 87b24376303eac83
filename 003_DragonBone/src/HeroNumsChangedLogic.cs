/*
 * Listens for HeroNumsChanged. Init adds DataCenter's currentAddedHeroNums to the existing
 * progress rather than replacing it. Update ignores the payload and calls
 * UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class HeroNumsChangedLogic : EventLogic {

	public HeroNumsChangedLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.HeroNumsChanged;
	}
	protected override void Init()
	{
		m_Achieve += DataCenter.Ins.currentAddedHeroNums;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class HeroNumsChangedLogicFactory : EventLogicFactory
{
	public HeroNumsChangedLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new HeroNumsChangedLogic();
	}
}
