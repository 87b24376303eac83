/*
 * Init seeds progress with the player's current VIPLevel. Each Update ignores the payload and
 * calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class LevelUpVIPLogic : EventLogic {

	public LevelUpVIPLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_PlayerData.VIPLevel;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}

public class LevelUpVIPLogicFactory : EventLogicFactory
{
	public LevelUpVIPLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new LevelUpVIPLogic();
	}
}
