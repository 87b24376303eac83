/*
 * Declares an EventLogic subclass with no overrides, plus a factory whose Create returns a new
 * instance.
 */
using UnityEngine;

public class UpgradeEquipTimesLogic : EventLogic {
	
	public UpgradeEquipTimesLogic()
	{
	}
}


public class UpgradeEquipTimesLogicFactory : EventLogicFactory
{
	public UpgradeEquipTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new UpgradeEquipTimesLogic();
	}
}
