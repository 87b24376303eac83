/*
 * Init seeds progress with the highest talent level any chosen hero has reached. Update ignores
 * the payload and calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelUpTalentLogic : EventLogic {

	public LevelUpTalentLogic()
	{
	}
	
	protected override void Init()
	{
		
		List<RoleData> heros = DataCenter.Ins.m_PlayerData.choosedRole;
		foreach(RoleData data in heros)
		{
			Dictionary<int,RoleTalentSkillData> skillDic = data._skillDatas.GetAllTalentSkills();
			foreach(KeyValuePair<int,RoleTalentSkillData> kv in skillDic)
			{
				// This only raises progress, so the inherited starting value acts as a floor.
				// Example: talents 2, 4 and 3 across heroes, starting from 0, leave 4.
				if(kv.Value.CurrentLevel > m_Achieve)
				{
					m_Achieve = kv.Value.CurrentLevel;
				}
			}
		}
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}

}

public class LevelUpTalentLogicFactory : EventLogicFactory
{
	public LevelUpTalentLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new LevelUpTalentLogic();
	}
}
