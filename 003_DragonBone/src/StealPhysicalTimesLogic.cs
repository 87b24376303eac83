/*
 * Declares an EventLogic subclass with no overrides, plus a matching factory whose Create returns
 * a new instance.
 */
using UnityEngine;

public class StealPhysicalTimesLogic : EventLogic {

	public StealPhysicalTimesLogic()
	{
	}
}


public class StealPhysicalTimesLogicFactory : EventLogicFactory
{
	public StealPhysicalTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new StealPhysicalTimesLogic();
	}
}
