/*
 * Subscribes to KilledMonster but overrides neither Init nor Update, so its progress handling
 * comes entirely from EventLogic.
 */
using UnityEngine;

public class KilledMonsterFromZeroOnLogic : EventLogic {

	public KilledMonsterFromZeroOnLogic()
	{
	}
	
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.KilledMonster;
	}
		
}

public class KilledMonsterFromZeroOnLogicFactory : EventLogicFactory
{
	public KilledMonsterFromZeroOnLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new KilledMonsterFromZeroOnLogic();
	}
}
