/*
 * Stores guild membership as progress 0 or 1. Init sets 1 when the guild data reports the player
 * has joined, otherwise 0. Update defers to UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class CreateOrAddGuildLogic : EventLogic {

	public CreateOrAddGuildLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_GuildData.IsJoinGuild() ? 1 : 0;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class CreateOrAddGuildLogicFactory : EventLogicFactory
{
	public CreateOrAddGuildLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new CreateOrAddGuildLogic();
	}
}
