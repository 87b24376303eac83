/*
 * Listens for UseChallengePoint and keeps progress in step with the player's ConmuseArcadePoint
 * field.
 */
using UnityEngine;

public class UseChallengePointLogic : EventLogic {

	public UseChallengePointLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.UseChallengePoint;
	}
	
	protected override void Init()
	{
		// When the stored field equals -10000, it is first set from current progress. Progress is
		// then read back from the field, so the two always agree after Init.
		if(DataCenter.Ins.m_PlayerData.ConmuseArcadePoint == -10000)
		{
			DataCenter.Ins.m_PlayerData.ConmuseArcadePoint = m_Achieve;
		}
		m_Achieve = DataCenter.Ins.m_PlayerData.ConmuseArcadePoint;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}

}


public class UseChallengePointLogicFactory : EventLogicFactory
{
	public UseChallengePointLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new UseChallengePointLogic();
	}
}
