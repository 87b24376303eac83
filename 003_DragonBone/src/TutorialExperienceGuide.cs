/*
 * Runs a scripted tutorial battle as a linear step machine. Init creates one persistent object
 * that holds a step counter. FinishCurStep increments the counter and then calls ProcessNextStep,
 * which runs the case for the new value. A step advances in one of several ways: a trigger-end or
 * level-loaded notification arrives, a move or drag callback fires, an Invoke timer expires, or a
 * polling method started with InvokeRepeating sees HP loss or a skill cooldown start. Cases that
 * schedule none of these wait for a notification. When the counter moves past EndStep, the default
 * case runs EndGuid, which calls the finish callback, resets time scale and auto mode, unregisters
 * the listeners and destroys the object.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialExperienceGuide : MonoBehaviour {
	/// <summary>
	/// Init clears this flag when it creates a guide. It is set true again at the first forced
	/// skill step. This class only writes the flag and never reads it.
	/// </summary>
	public static bool ms_bCanUseSkillNow = true;
	
	/// <summary>
	/// EndGuid invokes this once with a null argument.
	/// </summary>
	public CallbackDelegate OnGuidFinishedCallback;
	/// <summary>
	/// Starts at 0 and is incremented before each dispatch, so the first FinishCurStep from Start
	/// runs step 1 (PrepareLevelData). Its values line up with ETutorialStep.
	/// </summary>
	int _CurStep;
	/// <summary>
	/// Looked up by name in the PlayerEnterRoom step. Later steps dereference it without a null
	/// check, so that step must have found the controller UI.
	/// </summary>
	GameObject _RoleController;
	/// <summary>
	/// Set by ActorCastSkill. _CheckIfCastSkill watches this actor, and AllActorSkillOpen skips it.
	/// </summary>
	int _actorNeedCastSkill;
	
	/// <summary>
	/// The name check makes repeated calls no-ops while a guide exists, so a later call's callback
	/// is dropped. DontDestroyOnLoad keeps the object alive through the level switch that step 1
	/// requests.
	/// </summary>
	public static void Init(CallbackDelegate callback)
	{		
		if (GameObject.Find("TutoLevelGuid") == null) {
			GameObject _Guid = new GameObject("TutoLevelGuid");
			_Guid.AddComponent<TutorialExperienceGuide>().OnGuidFinishedCallback = callback;
			DontDestroyOnLoad(_Guid);
			ms_bCanUseSkillNow = false;
		}		
	}
	
	#region 
	/// <summary>
	/// Declaration order is the run order, since the counter only ever goes up by one. Numbering
	/// starts at 1 to match the first increment. Inserting a value shifts every later step.
	/// EN_TS_NUM has no case, so reaching it falls to default and ends the guide.
	/// </summary>
	public enum ETutorialStep
	{
		EN_TS_PrepareLevelData = 1,
		EN_TS_PlayerEnterRoom,
		EN_TS_ActiveTriggerDialogue1,
		EN_TS_MonsterBoss,
		EN_TS_HeroMoveToPos5,
		EN_TS_ActiveTriggerDialogue2,
		EN_TS_ShowDrag5001ToBoss,
		EN_TS_ActorTakeDamageMoveToPosFinish,
		EN_TS_ActiveTriggerDialogue10,
		EN_TS_BossCastSkillToTarget,
		EN_TS_PauseBossSkillAnimation,
		EN_TS_ShowDrag5001FromToPos,
		EN_TS_ResumeBossSkillAnimation,
		EN_TS_DoNextStepDelayTime0d1f,	
		EN_TS_AutoFightMode3f,
		EN_TS_ActorCastSkill5018to39,
		EN_TS_CheckIfCastSkill5018to39Finish,
		EN_TS_DoNextStepDelayTime4f,
		EN_TS_ActorCastSkill5017to40,
		EN_TS_CheckIfCastSkill5017to40Finish,
		EN_TS_ActorCastSkill5013to5001,	
		EN_TS_CheckIfCastSkill5013to5001Finish,
		EN_TS_NextEmptyStep1,
		EN_TS_NextEmptyStep2,
		EN_TS_NextEmptyStep3,
		EN_TS_ActiveTriggerDialogue3,
		EN_TS_EndStep,
		EN_TS_NUM
	};
	#endregion
	
	// Use this for initialization
	void Start () {
		// Both listeners are registered before the first advance because step 1 schedules nothing
		// itself. The move to step 2 has to come from one of these notifications.
		NotificationMG.Ins.AddListener<string>(AllEvent.Tuto_Trigger_End, OnTriggerEnded);
		NotificationMG.Ins.AddListener(AllEvent.Tuto_On_Level_Loaded, FinishCurStep);		
		FinishCurStep();
	}

	void EndGuid()
	{				
		if (OnGuidFinishedCallback != null) {
			OnGuidFinishedCallback(null);
		}

		// Undoes the time scale and auto mode that tutorial steps may have changed.
		Time.timeScale = 1;		
		DataCenter.Ins.m_PlayerData.IsAutoMode = false;
		// Unregistering before Destroy means later notifications no longer call FinishCurStep on
		// the dead object.
		NotificationMG.Ins.RemoveListener<string>(AllEvent.Tuto_Trigger_End, OnTriggerEnded);
		NotificationMG.Ins.RemoveListener(AllEvent.Tuto_On_Level_Loaded, FinishCurStep);
		Destroy (gameObject);
	}
	
	void ProcessNextStep()
	{
		// Cases that only fire a level trigger, such as the Dialogue steps, end when the trigger's
		// Tuto_Trigger_End notification reaches OnTriggerEnded.
		switch (_CurStep)
		{
		case (int)ETutorialStep.EN_TS_PrepareLevelData:		// [准备关卡数据并进入游戏]
			PrepareLevelData();
			break;
		case (int)ETutorialStep.EN_TS_PlayerEnterRoom:		// 进入房间
			// AI goes off for the scripted entry and is restored in the AutoFightMode3f step.
			AIMG.Ins.EnableAI(false);	// 设置为非AI			
			_RoleController = GameObject.Find("RoleControllerUIRoot(Clone)");
			_RoleController.SetActive(false);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Player_Enter_Room, 0, 0, null);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, 5001, new Vector3(355f, 253f));
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, 5013, new Vector3(263f, 160f));
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, 5018, new Vector3(146f, 216f));
			// Only this last move passes FinishCurStep, so the step advances through actor 5017's
			// move callback. The other three moves do not gate it.
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, 5017, new Vector3(235f, 319f), FinishCurStep);
			// Each of the four heroes has this global state removed. From here on, the guide
			// drives the heroes' skill casts itself through ActorCastSkill.
			AIMG.ListOfAI[5001].StateMachine.RemoveGlobalState(new RoleGlobalSkillAutoCast());
			AIMG.ListOfAI[5013].StateMachine.RemoveGlobalState(new RoleGlobalSkillAutoCast());
			AIMG.ListOfAI[5018].StateMachine.RemoveGlobalState(new RoleGlobalSkillAutoCast());
			AIMG.ListOfAI[5017].StateMachine.RemoveGlobalState(new RoleGlobalSkillAutoCast());
			_RoleController.transform.Find("PauseButton").gameObject.SetActive(false);
			// AutoCombatNode and SpeedUpButton are optional children and are null-checked.
			// PauseButton above is not checked, so it must exist.
			if (_RoleController.transform.Find("AutoCombatNode")!=null)
			{
				_RoleController.transform.Find("AutoCombatNode").gameObject.SetActive(false);
			}						
			if (_RoleController.transform.Find("SpeedUpButton")!=null)
			{
				_RoleController.transform.Find("SpeedUpButton").gameObject.SetActive(false);
			}						
			break;
		case (int)ETutorialStep.EN_TS_ActiveTriggerDialogue1:
			// Hero buttons and colliders are switched off (uid 0 excludes nobody) while the
			// dialogue trigger plays.
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null);			
			_EnableRoleControllExcept(false, 0);
			_RoleController.SetActive(false);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Dialogue1");	
			_RoleController.SetActive(false);
			break;
		case (int)ETutorialStep.EN_TS_MonsterBoss:
			_RoleController.SetActive(false);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Boss");
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Monster");			
			// This timer is a fallback. The next step's CancelInvoke drops it if a trigger-end
			// notification advanced first, so the timer cannot also skip a step.
			Invoke ("FinishCurStep", 0.8f);
			break;	
		case (int)ETutorialStep.EN_TS_HeroMoveToPos5:		// move to pos 5
			CancelInvoke("FinishCurStep");		
			// All six monsters stop acting, so the scripted hero move and dialogue are not
			// interrupted. Each cast throws if an entry is not an AIMonster.
			_RoleController.SetActive(false);			
			((AIMonster)AIMG.ListOfAI[39]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[40]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[41]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[42]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[43]).EnableAI(false);	
			((AIMonster)AIMG.ListOfAI[44]).EnableAI(false);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "HeroMoveToPos5");
			break;
		case (int)ETutorialStep.EN_TS_ActiveTriggerDialogue2: // pos 5
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Dialogue2");
			break;	
		// Only hero 5001's collider is enabled, so it is the one actor the player can drag toward
		// actor 44. Auto-seek is off for all heroes so none moves on its own.
		case (int)ETutorialStep.EN_TS_ShowDrag5001ToBoss:
			_RoleController.SetActive(false);
			EnableHeroBoxCollider(5001, true);
			((AIMonster)AIMG.ListOfAI[39]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[40]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[41]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[42]).EnableAI(false);
			((AIMonster)AIMG.ListOfAI[43]).EnableAI(false);	
			((AIMonster)AIMG.ListOfAI[44]).EnableAI(false);
			((AIRole)AIMG.ListOfAI[5001]).IsEnableAutoSeekEnemy = false;
			((AIRole)AIMG.ListOfAI[5013]).IsEnableAutoSeekEnemy = false;  
			((AIRole)AIMG.ListOfAI[5017]).IsEnableAutoSeekEnemy = false;
			((AIRole)AIMG.ListOfAI[5018]).IsEnableAutoSeekEnemy = false;
			_showDragFromTo(44);
			DataCenter.Ins.m_PlayerData.IsAutoMode = false;
			AIMG.Ins.EnableAI(5001, true);
			// Polls every 0.2 s after 0.5 s. The step ends when actor 44 first loses HP, not when
			// the drag hint reports anything.
			InvokeRepeating("_CheckIfActorTakeDamageMoveToPos", 0.5f, 0.2f);
			break;	
		case (int)ETutorialStep.EN_TS_ActorTakeDamageMoveToPosFinish:
			// Stopped here, synchronously inside the FinishCurStep made by the poll, so the poll
			// cannot advance a second time.
			CancelInvoke("_CheckIfActorTakeDamageMoveToPos");
			_RoleController.SetActive(false);
			EnableHeroBoxCollider(5001, false);
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null);
			((AIMonster)AIMG.ListOfAI[44]).EnableAI(true);
			((AIRole)AIMG.ListOfAI[5001]).IsEnableAutoSeekEnemy = true;
			Invoke ("FinishCurStep", 3f);
			break;	
		case (int)ETutorialStep.EN_TS_ActiveTriggerDialogue10:
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Dialogue10");
			break;
		case (int)ETutorialStep.EN_TS_BossCastSkillToTarget:
			_RoleController.SetActive(false);
			((AIRole)AIMG.ListOfAI[5001]).IsEnableAutoSeekEnemy = false;
			((AIMonster)AIMG.ListOfAI[44]).CastSkillToTarget(140036004, 5001);
			Invoke ("FinishCurStep", 0.8f);
			break;
		case (int)ETutorialStep.EN_TS_PauseBossSkillAnimation:
			// The animation is paused by setting the current clip's speed to 0. The resume step
			// reads currentAnimName again and sets speed back to 1, so the clip must not change
			// between the two steps.
			string toPauseActorAnimName = ((AIMonster)AIMG.ListOfAI[44]).ActorAnimator.currentAnimName;
			((AIMonster)AIMG.ListOfAI[44]).ActorAnimator.animation[toPauseActorAnimName].speed = 0;
			Invoke ("FinishCurStep", 0.1f);
			break;
		case (int)ETutorialStep.EN_TS_ShowDrag5001FromToPos:
			// Drops any leftover timer. This step then waits for the drag hint's _ActionFinished
			// callback.
			CancelInvoke("FinishCurStep");
			EnableHeroBoxCollider(5001, true);
			// Target is 40% across and halfway up the screen. On 1280×720 that is (512, 360),
			// which is then converted to a world position.
			_ShowDragFromToPos(CameraControl.Instance.ScreenToBeijingPos(new Vector3(Screen.width*0.4f, Screen.height*0.5f)));
			break;
		case (int)ETutorialStep.EN_TS_ResumeBossSkillAnimation:
			EnableHeroBoxCollider(5001, false);
			string toResumeActorAnimName = ((AIMonster)AIMG.ListOfAI[44]).ActorAnimator.currentAnimName;
			((AIMonster)AIMG.ListOfAI[44]).ActorAnimator.animation[toResumeActorAnimName].speed = 1;
			// Advances at once. The nested call runs the next case before this one returns.
			FinishCurStep();
			break;
		case (int)ETutorialStep.EN_TS_DoNextStepDelayTime0d1f:
			// Waits two seconds before switching to auto fight.
			Invoke ("FinishCurStep", 2f);
			break;
		case (int)ETutorialStep.EN_TS_AutoFightMode3f:
			CancelInvoke("FinishCurStep");
			((AIMonster)AIMG.ListOfAI[39]).EnableAI(true);
			((AIMonster)AIMG.ListOfAI[40]).EnableAI(true);
			((AIMonster)AIMG.ListOfAI[41]).EnableAI(true);
			((AIMonster)AIMG.ListOfAI[42]).EnableAI(true);
			((AIMonster)AIMG.ListOfAI[43]).EnableAI(true);	
			((AIRole)AIMG.ListOfAI[5001]).IsEnableAutoSeekEnemy = true;
			((AIRole)AIMG.ListOfAI[5013]).IsEnableAutoSeekEnemy = true;  
			((AIRole)AIMG.ListOfAI[5017]).IsEnableAutoSeekEnemy = true;
			((AIRole)AIMG.ListOfAI[5018]).IsEnableAutoSeekEnemy = true;
			_RoleController.SetActive(false);			
			DataCenter.Ins.m_PlayerData.IsAutoMode = true;
			AIMG.Ins.EnableAI(true);
			Invoke ("FinishCurStep", 2f);
			break;		
		case (int)ETutorialStep.EN_TS_ActorCastSkill5018to39:
			// The three forced-skill steps share a pattern: pause AI, leave only one hero's skill
			// ready, show a hint, then poll until that skill's cooldown starts.
			CancelInvoke("FinishCurStep");
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null);
			AIMG.Ins.EnableAI(false);
			// First point where the static flag becomes true again after Init cleared it.
			ms_bCanUseSkillNow = true;
			ActorCastSkill(5018, 39);			
			SetTutoMsgTest(Localization.instance.Get("LevelStart_001"));
			InvokeRepeating("_CheckIfCastSkill", 0.1f, 0.1f);
			break;
		case (int)ETutorialStep.EN_TS_CheckIfCastSkill5018to39Finish:
			// The poll already cancelled itself before advancing. This repeat is harmless.
			CancelInvoke("_CheckIfCastSkill");
			// Removes the panel created by SetTutoMsgTest. It throws if no panel by that name
			// exists. No timer is set, so the next advance comes from a notification.
			Destroy(GameObject.Find("TutoMsgPanel(Clone)").gameObject);
			DataCenter.Ins.m_PlayerData.IsAutoMode = true;
			AIMG.Ins.EnableAI(true);
			break;
		case (int)ETutorialStep.EN_TS_DoNextStepDelayTime4f:
			// Waits three seconds before the next forced cast.
			Invoke ("FinishCurStep", 3f);
			break;
		case (int)ETutorialStep.EN_TS_ActorCastSkill5017to40:
			CancelInvoke("FinishCurStep");
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null);
			AIMG.Ins.EnableAI(false);
			ActorCastSkill(5017, 40);
			SetTutoMsgTest(Localization.instance.Get("LevelStart_002"));
			InvokeRepeating("_CheckIfCastSkill", 0.1f, 0.1f);
			break;
		case (int)ETutorialStep.EN_TS_CheckIfCastSkill5017to40Finish:
			CancelInvoke("_CheckIfCastSkill");
			Destroy(GameObject.Find("TutoMsgPanel(Clone)").gameObject);
			DataCenter.Ins.m_PlayerData.IsAutoMode = true;
			AIMG.Ins.EnableAI(true);
			Invoke ("FinishCurStep", 2f);
			break;		
		case (int)ETutorialStep.EN_TS_ActorCastSkill5013to5001:			
			CancelInvoke("FinishCurStep");
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null);
			AIMG.Ins.EnableAI(false);
			ActorCastSkill(5013, 5001);
			
			SetTutoMsgTest(Localization.instance.Get("LevelStart_003"));
			InvokeRepeating("_CheckIfCastSkill", 0.1f, 0.1f);			
			break;
		case (int)ETutorialStep.EN_TS_CheckIfCastSkill5013to5001Finish:			
			CancelInvoke("_CheckIfCastSkill");
			Destroy(GameObject.Find("TutoMsgPanel(Clone)").gameObject);
			// Gives control back: colliders and hero buttons on, other heroes' cooldowns cleared,
			// auto mode off.
			_EnableRoleControllExcept(true, 0);
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Enable, null);
			AllActorSkillOpen();
			DataCenter.Ins.m_PlayerData.IsAutoMode = false;
			AIMG.Ins.EnableAI(true);
			break;			
		// These steps do nothing. Each one absorbs one advance from an incoming notification.
		case (int)ETutorialStep.EN_TS_NextEmptyStep1:
		case (int)ETutorialStep.EN_TS_NextEmptyStep2:
		case (int)ETutorialStep.EN_TS_NextEmptyStep3:
			break;		
		case (int)ETutorialStep.EN_TS_ActiveTriggerDialogue3:
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Dialogue3");
			break;
		case (int)ETutorialStep.EN_TS_EndStep:			
			AIMG.Ins.EnableAI(false);
			// Adds the loaded mask prefab under the 2D UI root and hides the level's NormalLevel
			// node. After 1.2 s the counter reaches EN_TS_NUM and the guide ends.
			GameObject toLoadPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/ShadowMask/ShadowMaskPanel", 
					typeof(GameObject)) as GameObject;
			GameObject mainUIRoot = GameObject.Find("UI Root (2D)");
			NGUITools.AddChild(mainUIRoot, toLoadPanel);	
			mainUIRoot.transform.Find("LevelInfoPanel(Clone)").Find("NormalLevel").gameObject.SetActive(false);
			Invoke ("FinishCurStep", 1.2f);
			break;
		default:
			EndGuid();
			break;
		}
	}
	
	/// <summary>
	/// Looks the actor up by uid; the dictionary indexer throws if the uid is absent. An actor
	/// without a BoxCollider is left unchanged.
	/// </summary>
	void EnableHeroBoxCollider(int uid, bool bEnable)
	{		
		ActorData data	= DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid];
		BoxCollider colliderComponent = data._Transform.GetComponent<BoxCollider>();
		if (colliderComponent != null) {
			colliderComponent.enabled = bEnable;
		}	
	}
	
	/// <summary>
	/// Hooks FinishCurStep into the hint's _ActionFinished, so the player's completed drag advances
	/// the step.
	/// </summary>
	void _ShowDragFromToPos(Vector3 pos)
	{
		GameObject toLoadPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/MoveToPosTuto") as GameObject;
		GameObject toInsPanel = Instantiate(toLoadPanel) as GameObject;
		toInsPanel.GetComponent<MoveToPosTutoScript>().ShowDisplay(5001, pos);	
		toInsPanel.GetComponent<MoveToPosTutoScript>()._ActionFinished = this.FinishCurStep;
	}
	
	/// <summary>
	/// Sets no completion callback. The step that uses this relies on
	/// _CheckIfActorTakeDamageMoveToPos to advance.
	/// </summary>
	void _showDragFromTo(int ToUid)
	{		
		GameObject toLoadPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/MoveToPosTuto", 
				typeof(GameObject)) as GameObject;		
		GameObject toInsPanel = Instantiate(toLoadPanel) as GameObject;
		toInsPanel.GetComponent<MoveToPosTutoScript>().ShowDisplay(5001, ToUid);	
	}
	
	void _CheckIfActorTakeDamageMoveToPos()
	{
		// Any HP below max counts. For example, 999/1000 is enough to remove the hint and advance.
		if (DataCenter.Ins.m_CombatData.m_CombatActorDatas[44]._HP < DataCenter.Ins.m_CombatData.m_CombatActorDatas[44]._MaxHP) {
			if (GameObject.Find("MoveToPosTuto(Clone)") != null) {
				Destroy (GameObject.Find("MoveToPosTuto(Clone)"));
			}
			
			FinishCurStep();
		}
	}
	
	#region 
	/// <summary>
	/// The trigger name is ignored, so the end of any trigger advances one step.
	/// </summary>
	void OnTriggerEnded(string triggerName)
	{
		FinishCurStep();
	}
	
	/// <summary>
	/// Calls can nest when a case calls this directly. The increment happens before dispatch, so
	/// each call moves exactly one step.
	/// </summary>
	void FinishCurStep()
	{				
		_CurStep ++;
		ProcessNextStep();
	}	
	#endregion
	
	#region Step Process
	// requirements : none
	void PrepareLevelData()
	{		
		// Builds the level-entry parameters: key 0 holds the level config, key 1 the hero array,
		// key 5 the level mode. It then requests the level state. The heroID values 5001, 5013,
		// 5018 and 5017 are the uids used by every later step.
		int toEnterLevelId = 130010008;
		LevelConfig toLevelConfig = ConfigMG.Ins.m_LevelTable.GetConfigByKey(toEnterLevelId) as LevelConfig;
		Dictionary<int, object> enterLevelParam = new Dictionary<int, object>();
		enterLevelParam.Add(0, toLevelConfig);
		List<RoleData> roleIDArray = new List<RoleData>();

		// Each of the four heroes gets the same treatment: star level 5, one enabled active skill
		// and a weapon gear.
		RoleData frontPoseHero = RoleDataMG.GetRoleDataForPlayer(100100022, 200); 	// build hero
		frontPoseHero.SetEvoloveStar(5);		
		frontPoseHero.heroID = 5001;
		RoleSkillData skillData = new RoleSkillData(140066014);
		frontPoseHero._skillDatas.AddEnabledActiveSkill(skillData);
		frontPoseHero._Gears[GearType.Weapon] = 200119004;
		roleIDArray.Add(frontPoseHero);		
		
		RoleData frontHero1 = RoleDataMG.GetRoleDataForPlayer(100100025, 200); 	// build hero
		frontHero1.SetEvoloveStar(5);		
		frontHero1.heroID = 5013;
		RoleSkillData skillData1 = new RoleSkillData(140024072);
		frontHero1._skillDatas.AddEnabledActiveSkill(skillData1);
		frontHero1._Gears[GearType.Weapon] = 200122004;
		roleIDArray.Add(frontHero1);
		
		RoleData backHero1 = RoleDataMG.GetRoleDataForPlayer(100100016, 200); 	// build hero
		backHero1.SetEvoloveStar(5);		
		backHero1.heroID = 5018;
		RoleSkillData skillData2 = new RoleSkillData(140061001);
		backHero1._skillDatas.AddEnabledActiveSkill(skillData2);
		backHero1._Gears[GearType.Weapon] = 200114004;
		roleIDArray.Add(backHero1);	
		
		RoleData backHero2 = RoleDataMG.GetRoleDataForPlayer(100100028, 200); 	// build hero
		backHero2.SetEvoloveStar(5);		
		backHero2.heroID = 5017;
		RoleSkillData skillData3 = new RoleSkillData(140072001);
		backHero2._skillDatas.AddEnabledActiveSkill(skillData3);
		backHero2._Gears[GearType.Weapon] = 200125004;
		roleIDArray.Add(backHero2);
		
		enterLevelParam.Add(1, roleIDArray.ToArray());		
		enterLevelParam.Add(5, (LevelMode)LevelMode.Experience);
		GameStateMG.Ins.switchToGameState(GameState.LEVEL_STATE, enterLevelParam);	
		
		string[] skeletonNames = new string[]{
				
				"a15_fengshen_02","a26_shenyuan_02","a22_leishen_02","m36_akasi","m30_shixianggui_01","a18_niutou_02","m38_xiyibiaoqiangshou"
		};
		
		string[] effectNames = new string[]{
			"w15_shoutao03","w18_changfu03","w22_chui03","w25_jufu03",
			"a01_sk03_zhongji02",
			"a02_attack01","a03_attack01","a03_attack02","a10_attack01","a10_attack03","a15_attack02",
			"a15_sk01_jufengshu02","a16_ak01","a16_shouji","a16_sk02_bianshen02","a16_sk02_bianshen03",
			"a18_ak01","a18_shouji","buff_gongji01","buff_yidong01","m38_ak01_biaoqiang","born","a26_sk01_huoyu01","a26_sk01_huoyu02","a18_jianta"};
		
		// Each name is passed as both skeleton and atlas name.
		foreach (string toLoadName in skeletonNames) {
			DBAnimationMG.Instance.preloadSkeletonAndAtlas(toLoadName, toLoadName);
		}
		
		foreach (string toLoadName in effectNames) {
			// The returned prefab is discarded. The call is made only for its loading side effect.
			DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + toLoadName, typeof(GameObject));			
		}
	}
	#endregion
	
	void ActorMoveToPos(int id, Vector3 pos)
	{
		// Sends a single move event with no completion callback.
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, id, pos);	
	}
	
	void ActorCastSkill(int uid, int targetId)
	{
		// Stored for the polling check and for AllActorSkillOpen. The controller is shown so the
		// hinted button is visible.
		_actorNeedCastSkill = uid;
		_RoleController.SetActive(true);
		GameObject skillBtn = null;
		// Each of the four hero uids maps to one controller node. Any other uid leaves skillBtn
		// null.
		if (_actorNeedCastSkill == 5001) {
			skillBtn = _RoleController.transform.FindChild("LeftNode").FindChild("RoleControllerNode1").FindChild("SkillNode").FindChild("SkillBtnRoot").gameObject;
		}
		else if (_actorNeedCastSkill == 5013)
		{
			skillBtn = _RoleController.transform.FindChild("LeftNode").FindChild("RoleControllerNode2").FindChild("SkillNode").FindChild("SkillBtnRoot").gameObject;
		}
		else if (_actorNeedCastSkill == 5018)
		{
			skillBtn = _RoleController.transform.FindChild("RightNode").FindChild("RoleControllerNode3").FindChild("SkillNode").FindChild("SkillBtnRoot").gameObject;
		}
		else if (_actorNeedCastSkill == 5017)
		{
			skillBtn = _RoleController.transform.FindChild("RightNode").FindChild("RoleControllerNode4").FindChild("SkillNode").FindChild("SkillBtnRoot").gameObject;
		}
		GameObject toLoadPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/SkillCastTuto", 
				typeof(GameObject)) as GameObject;			
		GameObject toInsPanel = NGUITools.AddChild(skillBtn, toLoadPanel);
		// The hint is placed at a fixed local offset above the skill button.
		toInsPanel.GetComponent<SkillCastTutoScript>().ShowDisplay(new Vector3(0, 30, -100));
		
		// Cooldowns are forced so only the chosen hero can act. Everyone else gets 99999, and the
		// chosen hero gets 0 so its skill is ready. This zero is also the baseline that
		// _CheckIfCastSkill compares against.
		foreach (int toClosePlayerId in DataCenter.Ins.m_CombatData.m_PlayerActorIds) {
			if (toClosePlayerId != _actorNeedCastSkill) {		
				List<SkillCDData> toCloseList = DataCenter.Ins.m_CombatData.m_CombatActorDatas[toClosePlayerId]._SkillCDList;
				for(int k=0;k<toCloseList.Count;k++) {
					toCloseList[k].SkillCDCount = 99999;
				}				
			}
			else
			{
				List<SkillCDData> toOpenList = DataCenter.Ins.m_CombatData.m_CombatActorDatas[toClosePlayerId]._SkillCDList;
				for(int k=0;k<toOpenList.Count;k++) {
					toOpenList[k].SkillCDCount = 0;
				}
			}
		}
		
		// Points the hero's attack at the scripted target, e.g. 5018 at 39.
		DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._TargetUID = targetId;
	}
	
	void AllActorSkillOpen()
	{		
		_RoleController.SetActive(true);	
		foreach (int toOpenPlayerId in DataCenter.Ins.m_CombatData.m_PlayerActorIds) {
			// The hero who just cast is skipped, so the cooldown it started keeps running while
			// the others are freed.
			if (toOpenPlayerId != _actorNeedCastSkill) {		
				List<SkillCDData> toOpenList = DataCenter.Ins.m_CombatData.m_CombatActorDatas[toOpenPlayerId]._SkillCDList;
				for(int k=0;k<toOpenList.Count;k++) {
					toOpenList[k].SkillCDCount = 0;
				}				
			}
		}
	}
	
	#region SetTutoMsg
	/// <summary>
	/// The panel is found and destroyed by its clone name in the CheckIfCast...Finish steps.
	/// </summary>
	void SetTutoMsgTest(string test)
	{
		GameObject toLoadPanel = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/TutoMsgPanel", 
				typeof(GameObject)) as GameObject;		
		GameObject mainUIRoot = GameObject.Find("UI Root (2D)").gameObject;
		GameObject toInsPanel = NGUITools.AddChild(mainUIRoot, toLoadPanel);		
		toInsPanel.GetComponent<TutoMsg>().SetAngle(1);
		toInsPanel.GetComponent<TutoMsg>().SetText(test);	
	}	
	#endregion
	
	#region Check if hero cast skill
	/// <summary>
	/// ActorCastSkill set every cooldown of this hero to 0, so any value above 0 means the player
	/// has cast the skill. The hint is then removed, polling stops and the step advances once; the
	/// break ends the scan.
	/// </summary>
	void _CheckIfCastSkill()
	{
		List<SkillCDData> toCheckList = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_actorNeedCastSkill]._SkillCDList;
		for(int j=0;j<toCheckList.Count;j++)
		{
			if (toCheckList[j].SkillCDCount > 0) {			
				GameObject roleControllerRoot = GameObject.Find("RoleControllerUIRoot(Clone)");
				if (_actorNeedCastSkill == 5001) {
					GameObject toDestroySkillCastTuto = roleControllerRoot.transform.FindChild("LeftNode").FindChild("RoleControllerNode1").FindChild("SkillNode").FindChild("SkillBtnRoot").FindChild("SkillCastTuto(Clone)").gameObject;
					Destroy(toDestroySkillCastTuto);
				}
				else if (_actorNeedCastSkill == 5013)	
				{
					GameObject toDestroySkillCastTuto = roleControllerRoot.transform.FindChild("LeftNode").FindChild("RoleControllerNode2").FindChild("SkillNode").FindChild("SkillBtnRoot").FindChild("SkillCastTuto(Clone)").gameObject;
					Destroy(toDestroySkillCastTuto);
				}
				else if (_actorNeedCastSkill == 5018)	
				{
					GameObject toDestroySkillCastTuto = roleControllerRoot.transform.FindChild("RightNode").FindChild("RoleControllerNode3").FindChild("SkillNode").FindChild("SkillBtnRoot").FindChild("SkillCastTuto(Clone)").gameObject;
					Destroy(toDestroySkillCastTuto);
				}
				else if (_actorNeedCastSkill == 5017)	
				{
					GameObject toDestroySkillCastTuto = roleControllerRoot.transform.FindChild("RightNode").FindChild("RoleControllerNode4").FindChild("SkillNode").FindChild("SkillBtnRoot").FindChild("SkillCastTuto(Clone)").gameObject;
					Destroy(toDestroySkillCastTuto);
				}
				
				CancelInvoke("_CheckIfCastSkill");
				FinishCurStep();
				break;				
			}			
		}
	}
	
	#endregion
	
	#region Check if  actor enter the screen
	/// <summary>
	/// Stops its own polling once actor 39 is on screen. It also registers FinishCurStep directly
	/// on Tuto_Trigger_End, alongside OnTriggerEnded, and then advances.
	/// </summary>
	void CheckIsBossInScreen()
	{
		if (PreDecitionLogic.IsActorInScreen(39)) {		// bossId
			CancelInvoke ("CheckIsBossInScreen");
			NotificationMG.Ins.AddListener(AllEvent.Tuto_Trigger_End, FinishCurStep);
			FinishCurStep();
		}
	}	
	
	/// <summary>
	/// Shared by both polling helpers below: the watched actor, its baseline HP and the HP fraction
	/// threshold.
	/// </summary>
	int _actorTakeDamageTarget = 0;
	int _curTargetBlood = 0;
	
	/// <summary>
	/// Stores the baseline HP, then polls every 0.5 s for any drop below it.
	/// </summary>
	void _CheckIfActorTakeDamage(int targetId)
	{
		_actorTakeDamageTarget = targetId;
		_curTargetBlood = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_actorTakeDamageTarget]._HP;
		InvokeRepeating("_CheckIfActorTakeDamage", 0.5f, 0.5f);
	}
	
	void _CheckIfActorTakeDamage()
	{
		// A non-positive id is only logged. The lookup below still runs.
		if (_actorTakeDamageTarget <= 0)
		{
			Debug.LogError("actorTakeDamageTarget Id is 0");
		}
		// Advances on every poll where HP is below the baseline. Nothing here stops the
		// repetition.
		if (DataCenter.Ins.m_CombatData.m_CombatActorDatas[_actorTakeDamageTarget]._HP < _curTargetBlood) {
			FinishCurStep();
		}
		
	}
	
	float _targetBloodPercent = 0;
	/// <summary>
	/// percent is a fraction of max HP, e.g. 0.5.
	/// </summary>
	void _CheckActorBloodPercent(int targetId, float percent){		
		_actorTakeDamageTarget = targetId;
		_targetBloodPercent = percent;
		InvokeRepeating("_CheckActorBloodPercent", 0.5f, 0.5f);
	}
	 
	void _CheckActorBloodPercent(){
		if (_actorTakeDamageTarget <= 0)
		{
			Debug.LogError("actorTakeDamageTarget Id is 0");
		}
		// The float cast avoids integer division. With HP 400 of 1000, the ratio is 0.4, which is
		// below 0.5, so the step advances.
		if (((float)DataCenter.Ins.m_CombatData.m_CombatActorDatas[_actorTakeDamageTarget]._HP / 
				DataCenter.Ins.m_CombatData.m_CombatActorDatas[_actorTakeDamageTarget]._MaxHP) < _targetBloodPercent){
			FinishCurStep();
		}
	}
	
	#endregion	
	
	#region UI
	/// <summary>
	/// Only major actors that have a transform are touched. uid is skipped only when disabling;
	/// enabling ignores it. Both branches end by broadcasting the hero-button state.
	/// </summary>
	void _EnableRoleControllExcept(bool isEnable, int uid=0)
	{
		if (isEnable) {
			foreach (KeyValuePair<int, ActorData> toEnableData in DataCenter.Ins.m_CombatData.m_CombatActorDatas) {
				if (!toEnableData.Value._Mark.IsMajor()
					|| toEnableData.Value._Transform == null) {
					
				}
				else
				{
					BoxCollider toEnableCollider = toEnableData.Value._Transform.GetComponent<BoxCollider>();
					if (toEnableCollider != null) {
						toEnableCollider.enabled = true;
					}		
				}
			}		
			CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Enable_Hero_Btn, 0, true);	
		}
		else
		{
			foreach (KeyValuePair<int, ActorData> toDisableData in DataCenter.Ins.m_CombatData.m_CombatActorDatas) {
				if (toDisableData.Key == uid
					|| !toDisableData.Value._Mark.IsMajor()
					|| toDisableData.Value._Transform == null) {
					
				}
				else
				{
					BoxCollider toDisableCollider = toDisableData.Value._Transform.GetComponent<BoxCollider>();
					if (toDisableCollider != null) {
						toDisableCollider.enabled = false;
					}	
				}
			}	
			CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Enable_Hero_Btn, 0, false);	
		}		
	}
	#endregion
}
