/*
 * Declares an EventLogic subclass with no overrides, plus a factory whose Create returns a new
 * instance.
 */
using UnityEngine;

public class UpGradeHeroTimesLogic : EventLogic {

	public UpGradeHeroTimesLogic()
	{
	}
}


public class UpGradeHeroTimesLogicFactory : EventLogicFactory
{
	public UpGradeHeroTimesLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new UpGradeHeroTimesLogic();
	}
}
