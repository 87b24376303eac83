/*
 * Tracks the highest strengthen level reached. Init takes the level of the first entry in the
 * equipment list returned for ConditionData, leaving progress unchanged when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class StrengthLevelUpEquipLogic : EventLogic {
	
	public StrengthLevelUpEquipLogic()
	{
	}
	
	protected override void Init()
	{
		List<ItemData> equips = 
			Singleton<GlobalMG>.Ins.m_PlayDataController.
				GetItemListByLv(ItemDataMemberType.Strengthen
		                	,ItenMainType.Equipment
		                	,_Condition.ConditionData);
		if(equips.Count > 0)
		{
			m_Achieve = equips[0].GetStrengthenLv();
		}
	}
	
	public override void Update (object _Data)
	{
		int LV = (int)_Data;
		// Levels at or below current progress are dropped without a callback. Example: progress 6
		// and payload 8 set progress to 8, report it and call Achieve.
		if(LV <= m_Achieve)
		{
			return;
		}
		m_Achieve = LV;
		m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
		Achieve();
	}		
}


public class StrengthLevelUpEquipLogicFactory : EventLogicFactory
{
	public StrengthLevelUpEquipLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new StrengthLevelUpEquipLogic();
	}
}
