/*
 * Init seeds progress with the number of heroes in choosedRole. Update ignores the payload and
 * calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class OutToFightHeroLogic : EventLogic {

	public OutToFightHeroLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_PlayerData.choosedRole.Count;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}

public class OutToFightHeroLogicFactory : EventLogicFactory
{
	public OutToFightHeroLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new OutToFightHeroLogic();
	}
}
