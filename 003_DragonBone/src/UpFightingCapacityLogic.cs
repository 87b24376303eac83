/*
 * Init seeds progress from the player's fightingCapacity. Update ignores the payload and calls
 * UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class UpFightingCapacityLogic : EventLogic {
	
	public UpFightingCapacityLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_PlayerData.fightingCapacity;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class UpFightingCapacityLogicFactory : EventLogicFactory
{
	public UpFightingCapacityLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new UpFightingCapacityLogic();
	}
}
