/*
 * Declares an EventLogic subclass with no overrides, plus a matching factory whose Create returns
 * a new instance.
 */
using UnityEngine;

public class SyntheticJewelTimesLogic : EventLogic {

	public SyntheticJewelTimesLogic()
	{
	}
}


public class SyntheticJewelTimesLogicFactory : EventLogicFactory
{
	public SyntheticJewelTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new SyntheticJewelTimesLogic();
	}
}
