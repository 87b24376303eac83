/*
 * Listens for StrengthLevelUpEquip. Progress is the best "weakest strengthen level" over each
 * hero's equipment, where each hero's figure is capped at ConditionData.
 */
using UnityEngine;
using System.Collections.Generic;

public class StrengthLevelUpAllEquipLogic : EventLogic {

	public StrengthLevelUpAllEquipLogic()
	{
	}

	protected override void Init()
	{
		// Maps each heroID to the lowest strengthen level among that hero's equipment, starting
		// from the target level.
		Dictionary<int,int> heroEquips = new Dictionary<int, int>();
		
		// 获取所有英雄装备信息
		foreach(KeyValuePair<int,ItemData> kv in DataCenter.Ins.m_PlayerData.m_ItemDatas)
		{
			if(kv.Value._type > 5)
			{
				// 过滤掉不是装备的物品
				continue;
			}
			int heroId = kv.Value.heroID;
			int equipLv;
			if(!heroEquips.TryGetValue(heroId,out equipLv))
			{
				equipLv = _Condition.ConditionData;
				heroEquips.Add(heroId,equipLv);
			}
			
			if(heroEquips[heroId] > kv.Value.GetStrengthenLv())
			{
				heroEquips[heroId] = kv.Value.GetStrengthenLv();
			}
		}
		
		// Example: target 10, hero 1 with levels 4 and 9, and hero 2 with levels 12 and 11 give
		// entries 4 and 10. Progress becomes 10 if it began lower.
		foreach(KeyValuePair<int,int> kv in heroEquips)
		{
			if(kv.Value > m_Achieve)
			{
				m_Achieve = kv.Value;
			}
		}
	}
	
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.StrengthLevelUpEquip;
	}

	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}		
}


public class StrengthLevelUpAllEquipLogicFactory : EventLogicFactory
{
	public StrengthLevelUpAllEquipLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new StrengthLevelUpAllEquipLogic();
	}
}
