/*
 * Listens for LevelUpTalent. Progress is the best "weakest talent level" among the chosen heroes,
 * where each hero's figure is capped at ConditionData.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelUpAllTalentLogic : EventLogic {

	public LevelUpAllTalentLogic()
	{
	}
	
	protected override void Init()
	{
		
		List<RoleData> heros = DataCenter.Ins.m_PlayerData.choosedRole;
		foreach(RoleData data in heros)
		{
			// Each hero starts at the target level and drops to its weakest talent, so a hero with
			// no talents counts as the target. Example: target 5, hero A with talents 3 and 7
			// gives 3, and hero B with talents 6 and 8 gives 5. Progress becomes 5 if it began
			// lower.
			int level = _Condition.ConditionData;
			Dictionary<int,RoleTalentSkillData> skillDic = data._skillDatas.GetAllTalentSkills();
			foreach(KeyValuePair<int,RoleTalentSkillData> kv in skillDic)
			{
				if(kv.Value.CurrentLevel < level)
				{
					level = kv.Value.CurrentLevel;
				}
			}
			
			if(m_Achieve < level)
			{
				m_Achieve = level;
			}
		}
	}
	
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.LevelUpTalent;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
	
}

public class LevelUpAllTalentLogicFactory : EventLogicFactory
{
	public LevelUpAllTalentLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new LevelUpAllTalentLogic();
	}
}
