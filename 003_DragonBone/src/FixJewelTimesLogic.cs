/*
 * Declares an EventLogic subclass with no overrides, plus a factory whose Create returns a new
 * instance.
 */
using UnityEngine;

public class FixJewelTimesLogic : EventLogic {

	public FixJewelTimesLogic()
	{
	}
}


public class FixJewelTimesLogicFactory : EventLogicFactory
{
	public FixJewelTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new FixJewelTimesLogic();
	}
}
