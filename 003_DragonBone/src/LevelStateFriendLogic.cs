/*
 * Handles combat-state events for the friend battle, on a found or new GameObject named
 * LevelStateFriendLogic.
 */
using UnityEngine;

public class LevelStateFriendLogic : LevelStatLogic
{
	public static LevelStateFriendLogic CreateLevelStatFriendLogic(){
		GameObject go = GameObject.Find("LevelStateFriendLogic");
		if(go ==null){
			go = new GameObject("LevelStateFriendLogic");
		}
		// A new component is added on each call, even when the object already exists.
		LevelStateFriendLogic logic = go.AddComponent<LevelStateFriendLogic>();
        return logic;
	}

    public override  bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
		if(_combatData==null){
			_combatData = Singleton<DataCenter>.Ins.m_CombatData;
		}
        // Deaths are forwarded to FriendMG with the target id, and every event returns false.
        switch (eventName)
        {
			case CombatEvent.Player_Enter_Room:
				// 玩家进入关卡发送了角色显示的消息后，发送禁用监听消息
				CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable);
                break;
		
			case CombatEvent.Actor_Action_Die:
				
                Singleton<FriendMG>.Ins.OnActorDie(targetid);
				break;
			
			case CombatEvent.Level_Arena_Start_Next_Combat:
			
			
				break;	
        }
        return false;//可以继续执行下一个逻辑
    }


	
}
