/*
 * Decides arcade wins and losses: when all spawned monsters die or the level is left, the result
 * counts as a win, and Level_Failed counts as a loss. Both outcomes go through one coroutine that
 * hides the UI, marks the combat ended and requests the arcade result.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class LevelWinOrLoseArcadeLogic:LevelWinOrLoseLogic
{
		
	

	
	/// <summary>
	/// Reuses a GameObject with this name if one exists, but always adds a new component to it.
	/// </summary>
	public static LevelWinOrLoseArcadeLogic CreateLevelWinOrLoseArcadeLogic ()
	{
		GameObject go = GameObject.Find ("LevelWinOrLoseArcadeLogic");
		if (go == null)
			go = new GameObject ("LevelWinOrLoseArcadeLogic");
		LevelWinOrLoseArcadeLogic levelWinOrLoseBossLogic = go.AddComponent<LevelWinOrLoseArcadeLogic> ();
				
		return levelWinOrLoseBossLogic;
	}

	/// <summary>
	/// Always returns false. Events not matched here go to the base logic.
	/// </summary>
	public override bool OnRecvEvent (CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
	{
		switch (eventName) {
				
			case CombatEvent.Produce_Monster_All_Die:

			case CombatEvent.Leave_Level:
			StartCoroutine(StartResultCalc(true));
			break;


			case CombatEvent.Level_Failed:

			StartCoroutine(StartResultCalc(false));
			break;

			// The arcade's result is its own (Leave_Level above), not the story level's.
			case CombatEvent.Level_Last_Monster_Die:
			break;
		default:
			base.OnRecvEvent (eventName, targetid, data, onfinish);
			break;
		}
		return false;
	}

	IEnumerator StartResultCalc(bool isWin)
	{
		SendEventToCombat(CombatEvent.UI_Hide_AllUI, 0, null);
		DataCenter.Ins.m_CombatData.isEnd = true;
		string scaleDurationStr = ConfigMG.Ins.m_SettingTable.GetConfigByKey("LastActorDieTimeScaleDuration").Value;
		int scaleDurationInt = int.Parse(scaleDurationStr);
		if (isWin) {
			// WaitForSeconds runs on scaled time, so multiplying by the current timeScale makes
			// the real wait match the configured seconds. With 2 s configured and timeScale 0.5,
			// it waits 1 scaled second, which is 2 real seconds. A loss waits only one frame.
			yield return new WaitForSeconds(scaleDurationInt * Time.timeScale);
		}
		else {
			yield return null;
		}
		
		_StopAllEvent ();
        NotificationMG.Ins.Broadcast<bool>(AllEvent.PostEffect_OnBlur, true);
		ArcadeMG.Ins.RequestArcadeResult (isWin, false);
	}
    
}
