/*
 * Listens for AddFriends like AddFriendsLogic does. Here Init sets progress to the size of the
 * friend list instead of incrementing it. Update calls UpdateWithInitAchieveFunc.
 */
using UnityEngine;

public class OwnFriendsLogic : EventLogic {

	public OwnFriendsLogic()
	{
	}
	protected override void InterestingEvent()
	{
        _InterestingEvent = GameEventType.AddFriends;
	}
	
	protected override void Init()
	{
		m_Achieve = DataCenter.Ins.m_FriendData.m_FriendSimpleData.Count;
	}
	
	public override void Update (object _Data)
	{
		UpdateWithInitAchieveFunc();
	}
}


public class OwnFriendsLogicFactory : EventLogicFactory
{
	public OwnFriendsLogicFactory()
	{
		
	}
    public override EventLogic Create()
    {
		return new OwnFriendsLogic();
	}
}
