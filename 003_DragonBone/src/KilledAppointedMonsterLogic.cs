/*
 * Listens for KilledMonster and counts kills of the single monster id in AdditionalID. The payload
 * must be a boxed int. Matching ids add one through UpdateWithAchieveAddOneFunc, and all others
 * are ignored.
 */
using UnityEngine;

public class KilledAppointedMonsterLogic : EventLogic {

	public KilledAppointedMonsterLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
		_InterestingEvent = GameEventType.KilledMonster;
	}

	public override void Update (object _Data)
	{
		int monsterID = (int)_Data;
		if(monsterID != _Condition.AdditionalID)
		{
			return;
		}
		UpdateWithAchieveAddOneFunc();
	}	
}

public class KilledAppointedMonsterLogicFactory : EventLogicFactory
{
	public KilledAppointedMonsterLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new KilledAppointedMonsterLogic();
	}
}
