/*
 * Listens for PassAppointedLevel and counts passes of the level in AdditionalID. Init is not
 * overridden, so earlier passes are not loaded. The level id is First of the EventData payload,
 * and each match adds one.
 */
using UnityEngine;

public class PassAppointedLevelFromZeroOnLogic : EventLogic {

	public PassAppointedLevelFromZeroOnLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.PassAppointedLevel;
	}
	
	public override void Update (object _Data)
	{
		int pId = (int)EventData.First(_Data);
		if(pId != _Condition.AdditionalID)
		{
			return;
		}
		UpdateWithAchieveAddOneFunc();
	}	
}

public class PassAppointedLevelFromZeroOnLogicFactory : EventLogicFactory
{
	public PassAppointedLevelFromZeroOnLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new PassAppointedLevelFromZeroOnLogic();
	}
}
