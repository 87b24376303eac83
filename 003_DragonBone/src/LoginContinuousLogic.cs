/*
 * Init seeds progress from the achievement controller's stored logincontinuous value. Update
 * ignores the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class LoginContinuousLogic : EventLogic {

	public LoginContinuousLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().
			logincontinuous;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}

public class LoginContinuousLogicFactory : EventLogicFactory
{
	public LoginContinuousLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new LoginContinuousLogic();
	}
}
