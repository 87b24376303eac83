/*
 * Challenge-mode level stat logic. Entering a room shows the start countdown. When that time is
 * over, it starts the timer and enables monster AI, which LevelMG disabled while preparing.
 * Leave_Level and Actor_Action_Die are consumed without reaching the base class; other events go
 * to it.
 */
using System;
using UnityEngine;

public class LevelStatChallengeLogic : LevelStatLogic
{
	public static LevelStatChallengeLogic CreateLevelStatChallengeLogic()
	{
		GameObject _goTemp = GameObject.Find("LevelStatChallengeLogic");
		if (_goTemp == null)
		{
			_goTemp = new GameObject("LevelStatChallengeLogic");
		}
		// Reuses an existing GameObject with this name but adds a new component on each call.
		LevelStatChallengeLogic _logic = _goTemp.AddComponent<LevelStatChallengeLogic>();
		return _logic;
	}

	public override bool OnRecvEvent(CombatEvent eventName, int targetid, System.Object data, delEventFinished onfinish = null)
	{
		if (_combatData == null)
		{
			_combatData = Singleton<DataCenter>.Ins.m_CombatData;
		}

		switch (eventName)
		{
			case CombatEvent.Player_Enter_Room:
				{
					GameObject _coolDown = UiFactory.Ins.ShowUI(UiPrefabName.ChallengeLevelCoolDown);
					// Sized at five times the screen in each axis, the collider covers the whole
					// view.
					BoxCollider coll = _coolDown.AddComponent<BoxCollider>();
					coll.size = new Vector3(Screen.width * 5, Screen.height * 5, 0);
					coll.center = new Vector3(0, 0, -2500);
					LevelCDTimerScript coolDown = _coolDown.GetComponent<LevelCDTimerScript>();
					// ArenaStartTime must be an integer setting; int.Parse throws otherwise.
					int startTime = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ArenaStartTime").Value);
					coolDown.startCoolDown(startTime);

				}
				break;
			case CombatEvent.Player_Ready_Time_Over:
				//进入monster AI
				{
					_isTimeUpdate = true;
					Singleton<AIMG>.Ins.EnableAI(true);
				}
				break;
			case CombatEvent.Leave_Level:
				{
				}
				break;
			case CombatEvent.Actor_Action_Die:
				{
				}
				break;
			default:
				base.OnRecvEvent(eventName, targetid, data, onfinish);
				break;
		}
		return false;
	}

	/// MonoBehaviour.Start overried ///
	void Start()
	{
	}

	protected override void Update()
	{
		base.Update();
	}
}
