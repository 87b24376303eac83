/*
 * Listens for OwnChallengePoint, and Init seeds progress from the player's OwnArcadePoint. Update
 * ignores the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class OwnChallengePointLogic : EventLogic {

	public OwnChallengePointLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.OwnChallengePoint;
	}
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_PlayerData.OwnArcadePoint;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class OwnChallengePointLogicFactory : EventLogicFactory
{
	public OwnChallengePointLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new OwnChallengePointLogic();
	}
}
