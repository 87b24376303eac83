/*
 * Tracks how many of one configured item the player gains. Init reads the current count for the
 * config id in AdditionalID, and matching events add their quantity.
 */
using UnityEngine;

public class GainAppointedItemLogic : EventLogic {

	public GainAppointedItemLogic()
	{
	}
	
	protected override void Init()
	{
		m_Achieve = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(_Condition.AdditionalID);
	}
	
	public override void Update (object _Data)
	{
		// The payload is an EventData pair: First is an item instance id, resolved to find its
		// config id, and Second is the quantity added.
		int itemId = (int)EventData.First(_Data);
		ItemData itemData = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(itemId);
		if(itemData._ConfigId != _Condition.AdditionalID)
		{
			return;
		}
		m_Achieve += (int)EventData.Second(_Data);
		m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
		Achieve();
	}	
}

public class GainAppointedItemLogicFactory : EventLogicFactory
{
	public GainAppointedItemLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new GainAppointedItemLogic();
	}
}
