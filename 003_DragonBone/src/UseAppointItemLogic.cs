/*
 * Listens for UseAppointItem and sums the quantities used of the item config in AdditionalID,
 * starting from the inherited progress.
 */
using UnityEngine;

public class UseAppointItemLogic : EventLogic {

	public UseAppointItemLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.UseAppointItem;
	}

	public override void Update (object _Data)
	{
		int itemId = (int)EventData.First(_Data);
		ItemData itemData = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(itemId);
		// A missing item record skips the event, just as a config mismatch does. Otherwise
		// Second(_Data) is added, and the total is reported through m_UpdateCallback before
		// Achieve runs.
		if(itemData == null
			|| itemData._ConfigId != _Condition.AdditionalID)
		{
			return;
		}
		m_Achieve += (int)EventData.Second(_Data);
		m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
		Achieve();
	}
}


public class UseAppointItemLogicFactory : EventLogicFactory
{
	public UseAppointItemLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new UseAppointItemLogic();
	}
}
