/*
 * Counts events whose integer payload equals the condition's AdditionalID. A match adds one
 * through UpdateWithAchieveAddOneFunc, and any other id returns with progress unchanged.
 */
using UnityEngine;

public class ChallengeAppointedLevelLogic : EventLogic {

	public ChallengeAppointedLevelLogic()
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

public class ChallengeAppointedLevelLogicFactory : EventLogicFactory
{
	public ChallengeAppointedLevelLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new ChallengeAppointedLevelLogic();
	}
}
