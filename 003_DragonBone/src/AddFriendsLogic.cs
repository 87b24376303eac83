/*
 * Tracks the AddFriends event. Init adds one to the inherited progress counter. Each Update
 * ignores its payload and calls the base helper UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class AddFriendsLogic : EventLogic {

	public AddFriendsLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.AddFriends;
	}
	
	protected override void Init()
	{
		++m_Achieve;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class AddFriendsLogicFactory : EventLogicFactory
{
	public  AddFriendsLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new AddFriendsLogic();
	}
}
