/*
 * Adds each event's integer payload to progress, reports the new total through m_UpdateCallback,
 * then calls Achieve. Init is not overridden, so counting starts from the inherited value.
 */
using UnityEngine;

public class StrengthEquipTimesLogic : EventLogic {
	
	public StrengthEquipTimesLogic()
	{
	}
	
	public override void Update (object _Data)
	{
		m_Achieve += (int)_Data;
		m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
		Achieve();
	}		
}


public class StrengthEquipTimesLogicFactory : EventLogicFactory
{
	public StrengthEquipTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new StrengthEquipTimesLogic();
	}
}
