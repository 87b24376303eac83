/*
 * Declares an EventLogic subclass with no overrides, plus a factory whose Create returns a new
 * instance.
 */
using UnityEngine;

public class ReformEquipTimesLogic : EventLogic {

	public ReformEquipTimesLogic()
	{
	}
}


public class ReformEquipTimesLogicFactory : EventLogicFactory
{
	public ReformEquipTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new ReformEquipTimesLogic();
	}
}
