/*
 * Init seeds progress from the guild data's Contribution value. Update ignores the payload and
 * calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class OwnGuildContributionLogic : EventLogic {

	public OwnGuildContributionLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_GuildData.Contribution;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class OwnGuildContributionLogicFactory : EventLogicFactory
{
	public OwnGuildContributionLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new OwnGuildContributionLogic();
	}
}
