/*
 * Runs a combat level from preparation to exit as a singleton component made by CreateLevelMG.
 * SwitchToLevelState records the state and starts the matching coroutine. Preparation builds fresh
 * combat data, config, mode extras, systems, scene, preloads and actors, then waits for isLoaded
 * before entering the first room. Room entry and exit move currentRoom forward. Quitting picks a
 * leave message and fades out, and CommitQuitLevel hands that message to the menu state or the
 * tutorial.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cmd;

/// <summary>
/// LevelMG 负责地图对应关卡的管理
/// </summary>
public class LevelMG : MonoBehaviour
{
	private static LevelMG _instance;

	/// <summary>
	/// Null until CreateLevelMG runs; each call to it creates a new GameObject and replaces the
	/// instance.
	/// </summary>
	public static LevelMG Ins
	{
		get { return _instance; }
	}

	public static void CreateLevelMG()
	{
		GameObject _go = new GameObject("Level MG");
		_instance = _go.AddComponent(typeof(LevelMG)) as LevelMG;
	}

	#region 声明

	public delegate void OnIsIntialized();
	public OnIsIntialized delOnInitialized;
	public bool isLoaded = false;

	public int actorCreate = 0;

	// current room of current level;
	public int currentRoom = 0;

	public CombatData combatData;

	public LevelState currentState = LevelState.Idle;

	// leave level and return city
	private string _leaveMsg = null;
	// temp leave msg, for script
	private string _tempMsg = null;

	/// <summary>
	/// 怪物的等级
	/// </summary>
	int mMonsterGrade = 1;
	public int MonsterGrade
	{
		get { return mMonsterGrade; }
		set { mMonsterGrade = value; }
	}

	#endregion

	#region 私有属性
	private int toFinishIntialized = 2;
	#endregion

	#region public
	public void OnStartOneLevelWithData(object datas)
	{
	}

	/// <summary>
	/// Counts down from 2. The initialized delegate fires on the call that reaches 0 and again on
	/// any further calls, if it is set.
	/// </summary>
	public void OnFinishedOneSystem()
	{
		toFinishIntialized--;

		if (toFinishIntialized <= 0 && delOnInitialized != null)
		{
			delOnInitialized();
		}
	}

	/// <summary>
	/// Coroutines are started by method name, so renaming those methods breaks this dispatch
	/// without a compile error. States not listed are only recorded.
	/// </summary>
	public void SwitchToLevelState(LevelState onelevel, object oneData = null)
	{
		currentState = onelevel;

		switch (onelevel)
		{
			case LevelState.PrepareLevel:
				{
					StartCoroutine("OnStartPreparingLevel", oneData);
				}
				break;
			case LevelState.EnterLevel:
				{
					StartCoroutine("OnStartRoom");
				}
				break;
			case LevelState.ExitLevel:
				{
					StartCoroutine("OnExitLevel");
				}
				break;
			case LevelState.FinishOneLevel:
				{
					string msg = null;
					if (oneData != null)
					{
						msg = (string)oneData;
					}
					QuitLevel(msg);
				}
				break;
		}
	}

	private int _baseUid = 39;
	/// <summary>
	/// Returns 39 on the first call, then 40, 41 and so on, per LevelMG instance.
	/// </summary>
	public int generateUid()
	{
		return _baseUid++;
	}

	/// <summary>
	/// Expects a Dictionary&lt;int, object&gt; in which key 0 is the LevelConfig, key 5 the mode as
	/// an int, key 1 the player's RoleData array and, optionally, key 2 the opponent's array.
	/// Combat data must exist before the config is written, and the mode must be set before
	/// ParseLevelMode switches on it.
	/// </summary>
	public IEnumerator OnStartPreparingLevel(object datas)
	{
		Dictionary<int, object> dicDatas = datas as Dictionary<int, object>;
		yield return StartCoroutine("prepareCombatData");

		yield return null;
		prepareLevelConfig((LevelConfig)dicDatas[0]);

		yield return null;
		combatData.m_Mode = (LevelMode)((int)dicDatas[5]);

		yield return StartCoroutine("ParseLevelMode", dicDatas);

		yield return StartCoroutine("prepareAllSystem");

		prepareScene();

		BaseMonoMG<PreLoadRes>.Ins.PreLoad();

		// This waits one frame only, not until preloading ends.
		if (!PreLoadRes.s_PreLoad)
			yield return null;

		BaseMonoMG<PreLoadRes>.Ins.SilentLoad();

		yield return null;

		yield return StartCoroutine("createPlayer", dicDatas[1]);

		if (dicDatas.ContainsKey(2))
		{
			yield return StartCoroutine("createOtherPlayer", dicDatas[2]);
		}

		yield return StartCoroutine("CloseAI");

		// Entry to the first room is held for as long as isLoaded stays false; nothing in this
		// class sets it.
		while (!isLoaded)
		{
			yield return null;
		}

		SwitchToLevelState(LevelState.EnterLevel, null);
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Level_Combat_Cover);

		LoadingPanelScript.Stop();
	}

	IEnumerator ParseLevelMode(Dictionary<int, object> dicDatas)
	{
		yield return null;

		BaseMonoMG<NetMG>.Ins._IsVirtualNetWork = true;
		switch (combatData.m_Mode)
		{
			case LevelMode.Arcade:
			case LevelMode.GoblinChallenge:
			case LevelMode.Challenge:
			case LevelMode.GiantChallenge:
			case LevelMode.GuildNormal:
				HeartBeatInBattle.Create();
				break;
		}
	}

	public void OnFinishPreparingLevel()
	{
	}
	#endregion

	IEnumerator prepareAllSystem()
	{
		yield return null;
		CombatSystem.Ins.initializeAllSystem();

		ClientLogic.Ins.Initialization();
	}

	IEnumerator prepareCombatData()
	{
		combatData = new CombatData();
		Singleton<DataCenter>.Ins.m_CombatData = combatData;
		yield return null;
	}

	void prepareLevelConfig(LevelConfig cfg)
	{
		combatData.m_LevelConfig = cfg;
		// The setting is a comma-separated list read as HP, attack and defense wave increases, so
		// "5,3,2" gives 5, 3 and 2. A part that fails to parse leaves 0, and fewer than three
		// parts throws.
		SettingConfig config = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("Shilianchang");
		if (config != null)
		{
			string[] strings = config.Value.Split(',');
			int.TryParse(strings[0], out combatData.m_iHPWaveCountIncrease);
			int.TryParse(strings[1], out combatData.m_iAttackWaveCountIncrease);
			int.TryParse(strings[2], out combatData.m_iDefenseWaveCountIncrease);
		}
	}

	IEnumerator createPlayer(object roles)
	{
		yield return null;
		RoleData[] roleDatas = (RoleData[])roles;
		foreach (RoleData rdata in roleDatas)
		{
			combatData.m_PlayerActorIds.Add(rdata.heroID);
			int i = 1;
			yield return null;
			Vector3 startpos = getStandPos(i++);
			// Players always start at x -250, whatever x the configured stand position gives.
			startpos.x = -250;

			ClientLogic.Ins._actorLogic.CreateActor(rdata.heroID, new CombatEventData(startpos, rdata), ActorType.Major);

			CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Hide_Hud, rdata.heroID);
		}
	}

	IEnumerator createOtherPlayer(object roles)
	{
		yield return null;
		RoleData[] roleDatas = (RoleData[])roles;
		int i = 1;
		foreach (RoleData rdata in roleDatas)
		{
			// Opponent heroes are offset by 9000 so their ids stay apart from the player's: hero
			// 101 becomes 9101. The RoleData is changed in place.
			combatData.otherActorIds.Add(rdata.heroID + 9000);
			combatData.tempids.Add(rdata.heroID + 9000);
			rdata._ConfigId += 9000;
			Vector3 startpos = getStandPos(i++, true);
			yield return null;
			ClientLogic.Ins._actorLogic.CreateActor(rdata._ConfigId, new CombatEventData(startpos, rdata), ActorType.Other_Player);
		}
	}

	void prepareScene()
	{
		ClientLogic.Ins._sceneManager.LoadScene(combatData.m_LevelConfig.ID);

		// Random order is used only when the level's RandomMonster value is 2.
		SceneManager.Ins.RandOrderProduceMonster(combatData.m_LevelConfig.RandomMonster == 2);

		mMonsterGrade = combatData.m_LevelConfig.MonsterLevel;
		currentRoom = 0;
		SoundManager.Ins.PlayBackgroundAudio("wave/music/" + combatData.m_LevelConfig.LevelMusic);
	}

	void prepareFinalSkillCDData()
	{
		// Slot 0 holds the player's final-skill cooldown and slot 1 the opponent's; missing slots
		// are created first.
		if (Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0] == null)
		{
			Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0] = new SkillCDData();
		}

		if (Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[1] == null)
		{
			Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[1] = new SkillCDData();
		}

		var playerActiveSkill = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0];
		var oppoActiveSkill = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[1];
		var skillconfigId = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId;
		if (skillconfigId != 0)
		{
			// Builds the upanishad table key from the skill id and level: skill 140900003 at level
			// 2 gives 3 * 100 + 140900000 + 2 = 140900302. The cooldown found for its main skill
			// is divided by 1000.
			int upanishadSkillId = ((skillconfigId - 140900000) * 100) + 140900000 + Singleton<DataCenter>.Ins.m_PlayerData.finalSkillLv;
			UpanishadSkillConfig cfg = Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfigByKey(upanishadSkillId);
			playerActiveSkill.SkillId = cfg.SkillMainId;
			playerActiveSkill.SkillCD = SkillLogic.GetActiveSkillCD(playerActiveSkill.SkillId) / 1000.0f;
		}

		// Without opponent info, the opponent slot keeps its default values.
		if (Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo == null)
		{
			return;
		}
		skillconfigId = Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.skillidx;
		if (skillconfigId != 0)
		{
			int upanishadSkillId = ((skillconfigId - 140900000) * 100) + 140900000 + Singleton<DataCenter>.Ins.m_ChallengeData.m_SimpleRoleInfo.skilllv;
			UpanishadSkillConfig cfg = Singleton<ConfigMG>.Ins.m_UpanishadSkillTable.GetConfigByKey(upanishadSkillId);
			oppoActiveSkill.SkillId = cfg.SkillMainId;
			oppoActiveSkill.SkillCD = SkillLogic.GetActiveSkillCD(oppoActiveSkill.SkillId) / 1000.0f;
		}
	}

	IEnumerator CloseAI()
	{
		yield return null;
		Singleton<AIMG>.Ins.EnableAI(false);
	}

	/// <summary>
	/// Reads an "x,y,z" setting under StandPos plus idx, or under EnemyStandPos plus idx when
	/// mirrored. "StandPos2" set to "-200,0,5" gives (-200, 0, 5), and unparsable parts become 0.
	/// </summary>
	Vector3 getStandPos(int idx, bool isMirror = false)
	{
		string key = @"StandPos" + idx;
		if (isMirror)
		{
			key = @"EnemyStandPos" + idx;
		}
		string strPos;
		strPos = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(key).Value;
		string[] poss = strPos.Split(',');
		int x = 0, y = 0, z = 0;
		int.TryParse(poss[0], out x);
		int.TryParse(poss[1], out y);
		int.TryParse(poss[2], out z);

		return new Vector3(x, y, z);
	}

	public int getUidByActorName(string actorName)
	{
		if (String.Compare(actorName, "npc1", true) == 0)
		{
			return 5111;
		}
		else if (String.Compare(actorName, "npc2", true) == 0)
		{
			return 5001;
		}
		else if (String.Compare(actorName, "npc3", true) == 0)
		{
			return 5002;
		}

		return -1;
	}

	#region State Machine

	public IEnumerator OnStartRoom()
	{
		CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable);

		yield return null;
		yield return new WaitForSeconds(0.5f);

		// Room info is 1-based: currentRoom 0 in a three-room scene sends [1, 3].
		int[] roomInfo = new int[2];
		roomInfo[0] = currentRoom + 1;
		roomInfo[1] = SceneManager.Ins.GetRoomCount();
		CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Room_Info, data: roomInfo);

		// Experience mode skips the room-enter event and the title, and raises the tutorial event
		// instead.
		if (combatData.m_Mode != LevelMode.Experience)
		{
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Player_Enter_Room);

			string title = Localization.instance.Get(combatData.m_LevelConfig.LevelName);
			CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Title, 0, title);
		}
		else
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Tuto_On_Level_Loaded);
		}
	}

	private IEnumerator OnExitLevel()
	{
		// Advancing the counter here makes the next OnStartRoom show the next room number.
		currentRoom++;
		yield return null;
		CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Arrow);
	}

	/// <summary>
	/// A message other than "Retreat" becomes the leave message. "Retreat" is kept in _tempMsg and
	/// sent with the quit-scene event, while the leave message, as with null, is picked from the
	/// level mode.
	/// </summary>
	public void QuitLevel(string msg = null)
	{
		var needLeaveMsgNow = false;
		if (msg != null)
		{
			if (msg != "Retreat")
			{
				_leaveMsg = msg;
				needLeaveMsgNow = true;
			}
			else
			{
				_tempMsg = msg;
			}
		}
		if (!needLeaveMsgNow)
		{
			switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
			{
				case LevelMode.Arcade:
					_leaveMsg = "Arcade_Level_Finish";
					break;
				case LevelMode.Challenge:
					_leaveMsg = "Challenge_Level_Finish";
					break;
				case LevelMode.Normal:
				case LevelMode.Elite:
				case LevelMode.Legend:
					_leaveMsg = "Level_Finish";
					break;
				case LevelMode.Yuanzheng:
					_leaveMsg = "Yuanzheng_Level_Finish";
					break;
				case LevelMode.FriendChallange:
					_leaveMsg = "Friend_Level_Finish";
					break;
				default:
					_leaveMsg = "Default";
					break;
			}
		}

		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.PostEffect_OnBlur, false);
		// The quit-scene event and the black fade start one second later, after the UI is hidden.
		Invoke("_OnTriggerLeave", 1f);
		CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Hide_AllUI);
	}

	void _OnTriggerLeave()
	{
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Player_Quit_Scene, 0, _tempMsg);
		float _duration = 3.0f;
		int _retType = 1;

		BlackSceneEffect _blackEff = BlackSceneEffect.Init();
		// _retType 1 gives 1 - 1 = 0, which the clamp raises to 1, so the fade runs with type 1
		// over 3 seconds.
		_blackEff.StartPlayAlpha(Mathf.Clamp(_retType - 1, 1, 3), _duration);
	}

	/// <summary>
	/// Restores the normal time scale and clears the virtual network flag set in ParseLevelMode. An
	/// empty argument keeps the message stored by QuitLevel; "Tutorial" raises the tutorial-finish
	/// event instead of switching to the menu state.
	/// </summary>
	public void CommitQuitLevel(string leaveMsg = "")
	{
		Time.timeScale = 1;
		BaseMonoMG<NetMG>.Ins._IsVirtualNetWork = false;
		if (leaveMsg != string.Empty)
		{
			_leaveMsg = leaveMsg;
		}

		if (_leaveMsg == "Tutorial")
		{
			Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Tuto_Level_Guide_Finish);
		}
		else
		{
			Singleton<GameStateMG>.Ins.switchToGameState(GameState.MENU_STATE, _leaveMsg);
		}
	}
	#endregion

	public void OnRecvEvent(CombatEvent eventName, int targetid, System.Object datas, delEventFinished delOnFinish = null)
	{
		if (eventName == CombatEvent.Level_Prepared)
		{
		}
	}
}
