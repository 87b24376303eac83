/*
 * Decides win or loss in a friend battle from FriendMG's current result and reports it to the main
 * server. On each actor death, a result of 0 ends combat through PlayerFailed, COMBATRESULT.Win
 * ends it through PlayerWon, and any other value keeps the fight going. Events not handled here
 * fall back to the base LevelWinOrLoseLogic.
 */
using UnityEngine;

using Cmd;
using Net;

public class LevelWinOrLoseFriendLogic: LevelWinOrLoseLogic 
{
	/// <summary>
	/// Cached from DataCenter on the first event received; PlayerFailed and PlayerWon are reached
	/// only after that.
	/// </summary>
	CombatData combatData;

    public static LevelWinOrLoseFriendLogic CreateLevelStateWorldFriendLogic(){
		GameObject go = GameObject.Find("LevelWinOrLoseFriendLogic");
		if(go ==null){
			 go = new GameObject("LevelWinOrLoseFriendLogic");
		}
		LevelWinOrLoseFriendLogic logic = go.AddComponent<LevelWinOrLoseFriendLogic>();
        return logic;
    }
	
	public override  bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null){
		if(combatData == null)
		{
			combatData = Singleton<DataCenter>.Ins.m_CombatData;
		}
		switch (eventName)
		{
			case CombatEvent.Actor_Action_Die:
				
				if((int)Singleton<FriendMG>.Ins.currentBattleResult() == 0){
					combatData.isEnd = true;
					PlayerFailed();
				}else if(Singleton<FriendMG>.Ins.currentBattleResult() == COMBATRESULT.Win){
					combatData.isEnd = true;
					PlayerWon();
				}
				
				break;
			case CombatEvent.Player_Enter_Room:	
				// Entering the room turns auto mode on; both result paths turn it back off.
				Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = true;
				break;
			
			// On the server's level result, a loss raises Level_Failed, stops events and plays
			// failure music, while a win shows the win panel.
			case CombatEvent.Network_Received_Level_result:
				if((int)Singleton<FriendMG>.Ins.currentBattleResult() == 0)
				{
					SendEventToLogic(CombatEvent.Level_Failed);
					_StopAllEvent();
					playFailureMusic();
				}
				else if(Singleton<FriendMG>.Ins.currentBattleResult() == COMBATRESULT.Win)
				{
					CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Win_Panel);
				}
				break;
			case CombatEvent.Leave_Level:
				//玩家点击离开关卡按钮 //任务完成
				break;
			case CombatEvent.Level_Failed:
				//玩家失败
				break; 
			case CombatEvent.Level_Last_Monster_Die:
				// 杀死关卡最后一只怪物  玩家胜利 
				break;
			default:
				base.OnRecvEvent(eventName,targetid,data,onfinish);
				break;
		}
		return false;//可以继续执行下一个逻辑
	}
	
	void Start () {
        // The countdown always comes from the TimeLimit of level row 130021001.
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(130021001).TimeLimit;
	}

    protected void PlayerFailed()
	{
		_StopAllEvent();
		SendEventToCombat(CombatEvent.Level_Failed); 
		SendEventToCombat(CombatEvent.Role_Controller_Disable);	
		SendEventToCombat(CombatEvent.UI_Hide_AllUI);				
		
		Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
		
		// Rank is computed before the request so that appraise carries it. The result, opponent id
		// and seconds used go in the same CP_FRIEND_PVP_RESULT message.
		CalculRank();
		
		FriendPvPResult_Request req = new FriendPvPResult_Request();
		req.result = (int)Singleton<FriendMG>.Ins.currentBattleResult();
		req.appraise = (int)combatData.rank;
		req.targetuid = Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.PlayerId;
		req.costtime = combatData.secondUsed;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_FRIEND_PVP_RESULT, req);
		
		combatData.isWon = false;
		
	}
	
	protected virtual void PlayerWon()
	{
		_StopAllEvent();
		// Unlike PlayerFailed, no Level_Failed is sent here, and isWon is set true after the
		// request.
		SendEventToCombat(CombatEvent.Role_Controller_Disable);	
		SendEventToCombat(CombatEvent.UI_Hide_AllUI);	
		
		Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
		
		CalculRank();
		
		FriendPvPResult_Request req = new FriendPvPResult_Request();
		req.result = (int)Singleton<FriendMG>.Ins.currentBattleResult();
		req.appraise = (int)combatData.rank;
		req.targetuid = Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer.PlayerId;
		req.costtime = combatData.secondUsed;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_FRIEND_PVP_RESULT, req);
		
		combatData.isWon = true;

	}
}
