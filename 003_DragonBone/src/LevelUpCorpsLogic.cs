/*
 * Listens for LevelUpCorps, and Init seeds progress from the player's current _CorpsLevel. Update
 * ignores the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class LevelUpCorpsLogic : EventLogic {

	public LevelUpCorpsLogic()
	{
	}
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.LevelUpCorps;
	}
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_PlayerData._CorpsLevel;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}

public class LevelUpCorpsLogicFactory : EventLogicFactory
{
	public LevelUpCorpsLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new LevelUpCorpsLogic();
	}
}
