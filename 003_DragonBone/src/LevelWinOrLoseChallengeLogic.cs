/*
 * Decides arena challenge results. Start loads the battle time, and Update counts it down only
 * after Player_Ready_Time_Over has enabled the timer and the AI. Deaths of tracked actors are
 * checked in OneActorDied: if every major actor is dead, the player loses; if every other-player
 * actor is dead, the player wins. A time-out also counts as a loss unless the other side is
 * already dead. Each outcome sends an ArenaResult_Request after a one-second delay, and the
 * server's answer either shows the win panel or fails the level.
 */
using UnityEngine;

public class LevelWinOrLoseChallengeLogic:LevelWinOrLoseLogic
{
		private CombatData combatData;
        /// <summary>
        /// Enables the countdown in Update; it is set by Player_Ready_Time_Over and cleared on
        /// Level_Failed or when time runs out.
        /// </summary>
        private bool IsStartUpdateLimitTime = false;

		public static LevelWinOrLoseChallengeLogic CreateLevelWinOrLoseChallengeLogic ()
		{
				GameObject go = GameObject.Find ("LevelWinOrLoseChallengeLogic");
				if (go == null)
						go = new GameObject ("LevelWinOrLoseChallengeLogic");
				LevelWinOrLoseChallengeLogic levelWinOrLoseBossLogic = go.AddComponent<LevelWinOrLoseChallengeLogic> ();
				
				return levelWinOrLoseBossLogic;
		}

		public override bool OnRecvEvent (CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
		{
				if (combatData == null) {
						combatData = DataCenter.Ins.m_CombatData;
				}
				switch (eventName) {
				
						case CombatEvent.Exit_Level:
                            _StopAllEvent();
                            string type = null;
                            if (data != null)
                            {
                                type = (string)data;
                                if (type == "Retreat")
                                    _StartBossCalc();
                            }
                            else
                            {
                                UiFactory.Ins.ShowUI(UiPrefabName.ArcadeVictoryPanel);
                            }
                            break;
						case CombatEvent.Player_Enter_Room:
								DataCenter.Ins.m_PlayerData.IsAutoMode = true;
								break;
						case CombatEvent.Player_Ready_Time_Over:
                                IsStartUpdateLimitTime = true;
                                AIMG.Ins.EnableAI(true);
								break;
							case CombatEvent.Actor_Action_Die:
								// data must be a boxed int for this unboxing; a zero value skips
								// the death check.
								if((int)data != 0)
								OneActorDied(targetid);
								break;
						case CombatEvent.Network_Received_Level_result:
								isreturnedinfo = true;
							
								// Anything other than 1, including null data, is treated as a
								// loss.
								int isWin = 0;
							if (data != null) {
								isWin = (int)data;
							}
							if (isWin == 1) {
								CombatSystem.Ins.BroadcastEvent (CombatEvent.UI_Show_Win_Panel, null, null);
							}
							else {
								_sendLevelFailed ();
							}
							break;
						case CombatEvent.Level_Failed:
                                IsStartUpdateLimitTime = false;
								// Stops the countdown so a late time-out cannot start a second
								// result.
								SendEventToCombat (eventName, targetid, null);
								break;
						case CombatEvent.Leave_Level:
								break;
						case CombatEvent.Level_Last_Monster_Die:
								break;
						default:
								base.OnRecvEvent (eventName, targetid, data, onfinish);
								break;
				}
				return false;
		}
		/// <summary>
		/// Ignores actors that belong to neither side. The loss check runs first, so if both sides
		/// are gone in the same check, the result is a loss.
		/// </summary>
		protected void OneActorDied (int actorId)
		{
				bool dieAll = true;
				bool otherdieAll = true;
				if (!combatData.m_PlayerActorIds.Contains (actorId) && !combatData.otherActorIds.Contains (actorId)) {
						return;
				}
			foreach (ActorData tempData in combatData.m_CombatActorDatas.Values) {	
				// Any major actor still alive means the player's side has not lost yet.
				if(tempData._Mark.IsMajor()&&!tempData._State.IsState(ActorStateType.Dead))
				{
					dieAll = false;
					break;

				}
				
			}
			if(dieAll)
			{
				combatData.isEnd=true;
				DataCenter.Ins.m_PlayerData.IsAutoMode = false;
                _StartFailedCalc();
				return;
			}
			foreach (ActorData tempData in combatData.m_CombatActorDatas.Values) {
				// Any other-player actor still alive means the opponent has not lost yet.
				if(tempData._Mark.IsOtherPlayer()&&!tempData._State.IsState(ActorStateType.Dead))
				{
					otherdieAll = false;
					break;
					
				}
				
			}
			if(otherdieAll)
			{
				combatData.isEnd=true;
				_StartBossCalc();
				
			}
		}

				void _StartBossCalc ()
		{
						SendEventToCombat (CombatEvent.Role_Controller_Disable, 0, null);
						SendEventToCombat (CombatEvent.UI_Hide_AllUI, 0, null);
						_StopAllEvent ();
						// Invoke looks up the method by name one second later, so the string must
						// match _CommitBoss exactly.
						Invoke ("_CommitBoss", 1);
				}

				void _StartFailedCalc ()
		{
						SendEventToCombat (CombatEvent.Role_Controller_Disable, 0, null);
						SendEventToCombat (CombatEvent.UI_Hide_AllUI, 0, null);
						_StopAllEvent ();
						// Calls PlayerFailed by name after one second.
						Invoke ("PlayerFailed", 1);
				}

				void _CommitBoss ()
		{

						_SendCalResult ();
				}

				void _SendCalResult ()
		{
						PlayerWon ();
				}
		/// <summary>
		/// Stops events, disables control and turns off auto mode, then reports a loss (result 0)
		/// to the main server with the rank, the target player's id and the seconds used.
		/// CalculRank runs before combatData.rank is copied into appraise.
		/// </summary>
		protected void PlayerFailed ()
		{
			_StopAllEvent ();
			SendEventToCombat (CombatEvent.Role_Controller_Disable, 0, null);
			SendEventToCombat (CombatEvent.UI_Hide_AllUI, 0, null);
			DataCenter.Ins.m_PlayerData.IsAutoMode =false;

			Cmd.ArenaResult_Request req = new Cmd.ArenaResult_Request ();
			
			CalculRank (); 
			req.result = 0;
			req.appraise = combatData.rank;
			req.targetuid = DataCenter.Ins.m_ChallengeData.m_ChallengePlayer.PlayerId;
			req.costtime = combatData.secondUsed;
			NetMG.Ins.SendToMainSrv<Cmd.ArenaResult_Request> (Net.NetProtocol.CP_ARENA_RESULT, req);
			combatData.isWon = false;
			
			
		}
		/// <summary>
		/// Reports a win the same way as PlayerFailed, with result 1, and sets isWon to true.
		/// </summary>
		protected override void PlayerWon ()
		{
			_StopAllEvent ();
			SendEventToCombat (CombatEvent.Role_Controller_Disable, 0, null);
			SendEventToCombat (CombatEvent.UI_Hide_AllUI, 0, null);
			DataCenter.Ins.m_PlayerData.IsAutoMode =false;
			
			Cmd.ArenaResult_Request req = new Cmd.ArenaResult_Request ();

		CalculRank ();
		req.result = 1;
			req.appraise = combatData.rank;
			req.targetuid = DataCenter.Ins.m_ChallengeData.m_ChallengePlayer.PlayerId;
			req.costtime = combatData.secondUsed;
		NetMG.Ins.SendToMainSrv<Cmd.ArenaResult_Request> (Net.NetProtocol.CP_ARENA_RESULT, req);
			combatData.isWon = true;
	}
		/// <summary>
		/// Sends Level_Failed to the logic, stops all events and plays the failure music.
		/// </summary>
		private void _sendLevelFailed ()
		{
		
			SendEventToLogic (CombatEvent.Level_Failed, 0, null);
        _StopAllEvent ();
        
		playFailureMusic ();
	}
	
	/// <summary>
	/// When every other-player actor is already dead, including when there are none, time-out does
	/// nothing. Otherwise it starts the failure sequence.
	/// </summary>
	void LimitTimeOver()
    {
		bool dieAll = true;
		foreach (ActorData tempData in combatData.m_CombatActorDatas.Values) {
			if(tempData._Mark.IsOtherPlayer()&&!tempData._State.IsState(ActorStateType.Dead))
			{
				dieAll = false;
				break;
				
			}
			
		}
		if(dieAll)
		{
			return;
			
		}

        _StartFailedCalc();
    }

    void Start()
    {

        // The config value must parse as an int, or int.Parse throws.
        DataCenter.Ins.m_CombatData.TimeCountDownInSec = int.Parse(ConfigMG.Ins.m_SettingTable.GetConfigByKey("ArenaBattleTime").Value);

    }
    /// <summary>
    /// Subtracts scaled frame time each frame. On reaching zero, it clamps the value to 0 and
    /// clears the flag first, so LimitTimeOver runs only once. A configured 90 lasts about 90
    /// scaled seconds.
    /// </summary>
    void Update () {
        if (!IsStartUpdateLimitTime)
            return;
        if (DataCenter.Ins.m_CombatData.TimeCountDownInSec <= 0)
        {
            IsStartUpdateLimitTime = false;
            DataCenter.Ins.m_CombatData.TimeCountDownInSec = 0;
            LimitTimeOver();
        }
        else
        {
            DataCenter.Ins.m_CombatData.TimeCountDownInSec -= Time.deltaTime;
        }
    }
}
