/*
 * Counts events whose integer payload matches AdditionalID, adding one per match through
 * UpdateWithAchieveAddOneFunc. Other ids return without change.
 */
using UnityEngine;

public class JumpToAppointUILogic : EventLogic {

	public JumpToAppointUILogic()
	{
	}

	
	public override void Update (object _Data)
	{
		int id = (int)_Data;
		if(id != _Condition.AdditionalID)
		{
			return;
		}
		UpdateWithAchieveAddOneFunc();
	}
}

public class JumpToAppointUILogicFactory : EventLogicFactory
{
	public JumpToAppointUILogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new JumpToAppointUILogic();
	}
}
