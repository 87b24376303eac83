/*
 * Listens for GainAppointedItem and counts equipment of the quality in AdditionalID. Init seeds
 * progress with the number of equipment items of that quality. Each event whose item has that
 * quality and a _type of 5 or less adds one through UpdateWithAchieveAddOneFunc.
 */
using UnityEngine;
using System.Collections.Generic;

public class GainAppointedQualityEquipLogic : EventLogic {

	public GainAppointedQualityEquipLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.GainAppointedItem;
	}
	
	protected override void Init()
	{
		List<ItemData> itemDatas = 
			Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemListByLv(ItemDataMemberType.Quality
		                                                            	, ItenMainType.Equipment
		                                                            	, _Condition.AdditionalID);
		m_Achieve = itemDatas.Count;
	}
	
	public override void Update (object _Data)
	{
		// First(_Data) is an item instance id. The item record is fetched so that its quality and
		// type can be checked.
		int itemId = (int)EventData.First(_Data);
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

public class GainAppointedQualityEquipLogicFactory : EventLogicFactory
{
	public GainAppointedQualityEquipLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new GainAppointedQualityEquipLogic();
	}
}
