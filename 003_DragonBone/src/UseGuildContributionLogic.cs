/*
 * Init seeds progress from the guild data's ConsumeContribution. Update ignores the payload and
 * calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class UseGuildContributionLogic : EventLogic {
	
	public UseGuildContributionLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_GuildData.ConsumeContribution;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class UseGuildContributionLogicFactory : EventLogicFactory
{
	public UseGuildContributionLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new UseGuildContributionLogic();
	}
}
