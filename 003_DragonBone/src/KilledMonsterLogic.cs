/*
 * Init seeds progress from the achievement controller's stored killedMonsterNum. Update ignores
 * the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class KilledMonsterLogic : EventLogic {

	public KilledMonsterLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().
			killedMonsterNum;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class KilledMonsterLogicFactory : EventLogicFactory
{
	public KilledMonsterLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new KilledMonsterLogic();
	}
}
