/*
 * Init seeds progress from VIPLevel, the same source LevelUpVIPLogic reads. Update ignores its
 * payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class LoginVIPUserLogic : EventLogic {

	public LoginVIPUserLogic()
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

public class LoginVIPUserLogicFactory : EventLogicFactory
{
	public LoginVIPUserLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new LoginVIPUserLogic();
	}
}
