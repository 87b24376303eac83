/*
 * Counts equipment of the quality in AdditionalID. Init uses the item-list query with an extra
 * argument of 2. Each event whose item has that quality and a _type of 5 or less adds one.
 */
using UnityEngine;
using System.Collections.Generic;

public class WearAppointedQualityEquipLogic : EventLogic {

	public WearAppointedQualityEquipLogic()
	{
	}
	
	protected override void Init()
	{
		List<ItemData> itemDatas = 
			Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemListByLv(ItemDataMemberType.Quality
		                                                            	, ItenMainType.Equipment
		                                                            	, _Condition.AdditionalID
				                                                        , 2);
		m_Achieve = itemDatas.Count;
	}
	
	public override void Update (object _Data)
	{
		// Unlike GainAppointedQualityEquipLogic, the payload here is a plain boxed int item id,
		// not an EventData pair. InterestingEvent is not overridden, so the event type comes from
		// EventLogic.
		int itemId = (int)_Data;
		ItemData itemData = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(itemId);
		if(itemData._quality != _Condition.AdditionalID)
		{
			return;
		}
		if(itemData._type > 5)
		{
			// 5为武器，即最高级的物品，以上物品非装备，如道具、神器等
			return;
		}
		UpdateWithAchieveAddOneFunc();			
	}	
}
