/*
 * Declares an EventLogic subclass with no overrides, plus a factory whose Create returns a new
 * instance.
 */
using UnityEngine;

public class StrengthHeroTimesLogic : EventLogic {
	
	public StrengthHeroTimesLogic()
	{
	}
}


public class StrengthHeroTimesLogicFactory : EventLogicFactory
{
	public StrengthHeroTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new StrengthHeroTimesLogic();
	}
}
