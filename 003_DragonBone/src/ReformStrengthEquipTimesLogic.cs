/*
 * Declares an EventLogic subclass with no overrides, plus a matching factory whose Create returns
 * a new instance.
 */
using UnityEngine;

public class ReformStrengthEquipTimesLogic : EventLogic {
	
	public ReformStrengthEquipTimesLogic()
	{
	}
}


public class ReformStrengthEquipTimesLogicFactory : EventLogicFactory
{
	public ReformStrengthEquipTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new ReformStrengthEquipTimesLogic();
	}
}
