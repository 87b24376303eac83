/*
 * Ends boss levels. A "Retreat" exit and Level_Failed both start the boss calculation, which marks
 * the combat won and calls the base PlayerWon one second later. Other exits open a result panel,
 * and the server's level result starts the reward step.
 */
using UnityEngine;

public class LevelWinOrLoseBossLogic:LevelWinOrLoseLogic
{
		/// <summary>
		/// Cached from DataCenter on the first received event.
		/// </summary>
		private CombatData combatData;

		public static LevelWinOrLoseBossLogic CreateLevelWinOrLoseBossLogic ()
		{
				GameObject go = GameObject.Find ("LevelWinOrLoseBossLogic");
				if (go == null)
						go = new GameObject ("LevelWinOrLoseBossLogic");
				LevelWinOrLoseBossLogic levelWinOrLoseBossLogic = go.AddComponent<LevelWinOrLoseBossLogic> ();
				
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
                                    // A non-null data must be a string here. A string other than
                                    // "Retreat" only stops events.
                                    type = (string)data;
                                    if(type=="Retreat")
                                        _StartBossCalc();
                                }
								else if(DataCenter.Ins.m_CombatData.m_Mode == LevelMode.GiantChallenge)
                                    UiFactory.Ins.ShowUI(UiPrefabName.ArcadeVictoryPanel);
                                else
                                    UiFactory.Ins.ShowUI(UiPrefabName.ArcadeResultCalculatePanel);
								break;
						case CombatEvent.Network_Received_Level_result:
								isreturnedinfo = true;
								startReward ();
								break;
						// Handled like a retreat, so a failed boss level is also marked as won.
						case CombatEvent.Level_Failed:
								_StartBossCalc ();
								break;
				
						default:
								base.OnRecvEvent (eventName, targetid, data, onfinish);
								break;
				}
				return false;
		}

		void _StartBossCalc ()
		{
				combatData.isWon = true;
                
				SendEventToCombat (CombatEvent.Role_Controller_Disable, 0, null);
				SendEventToCombat (CombatEvent.UI_Hide_AllUI, 0, null);
				_StopAllEvent ();
				// Invoke resolves the method by name after one second; _CommitBoss then reaches
				// PlayerWon through _SendCalResult.
				Invoke ("_CommitBoss", 1);
		}

		void _CommitBoss ()
		{

				_SendCalResult ();
		}

		void _SendCalResult ()
		{
				PlayerWon ();
		}
}
