/*
 * Listens for ConsumeToken and adds each event's integer payload to progress. Init is not
 * overridden, so no stored total is loaded first.
 */
using UnityEngine;

public class ConsumeTokenFromZeroOnLogic : EventLogic {

	public ConsumeTokenFromZeroOnLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.ConsumeToken;
	}
	
	public override void Update (object _Data)
	{
        // Example: progress 30 and a payload of 20 give 50, which is reported before Achieve runs.
        m_Achieve += (int)_Data;
        m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
		Achieve();
	}
}

public class ConsumeTokenFromZeroOnLogicFactory : EventLogicFactory
{
	public ConsumeTokenFromZeroOnLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new ConsumeTokenFromZeroOnLogic();
	}
}
