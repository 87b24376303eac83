/*
 * Drives the scripted tutorial level as a step counter. Init replaces any earlier guide object
 * with one that survives scene loads. Start subscribes to the trigger-end and level-finish events
 * and then forces the role controller UI's active state every 0.1 s. Each trigger end, finished
 * drag hint or met poll condition calls FinishCurStep, which advances _CurStep and runs that
 * step's setup in ProcessNextStep. Finishing the level calls the callback with null and destroys
 * the guide.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;

public class TutorialLevelGuid : MonoBehaviour {
	public CallbackDelegate OnGuidFinishedCallback;
	/// <summary>
	/// Starts at 0, so the first FinishCurStep runs case 1; values past 10 do nothing.
	/// </summary>
	private int _CurStep = 0;
	private GameObject _RoleController;
	/// <summary>
	/// Never set true in this class, so until step 9 cancels every invoke, the 0.1 s check keeps
	/// hiding the role controller UI.
	/// </summary>
	private bool _isRolecontrollerUIEnble = false;

	static public void Init(CallbackDelegate callback) {
		// Removes a guide left from an earlier run; Unity destroys it at frame end, after the new
		// guide is created.
		if (GameObject.Find ("TutoLevelGuid") != null) {
			GameObject.Destroy(GameObject.Find ("TutoLevelGuid"));
		}
		GameObject go = new GameObject ("TutoLevelGuid");
		TutorialLevelGuid tlg = go.AddComponent<TutorialLevelGuid> ();
		tlg.OnGuidFinishedCallback = callback;
		GameObject.DontDestroyOnLoad (go);
	}
	// Use this for initialization
	void Start () {
		Singleton<NotificationMG>.Ins.AddListener<string> (AllEvent.Tuto_Trigger_End, OnTriggerEnded);
		Singleton<NotificationMG>.Ins.AddListener<int, int, bool>(AllEvent.Finish_One_Level, EndGuid);
		InvokeRepeating ("CheckRoleControllerUI", 1.0f, 0.1f);
	}
	void OnDestroy() {
		Singleton<NotificationMG>.Ins.RemoveListener<string> (AllEvent.Tuto_Trigger_End, OnTriggerEnded);
		Singleton<NotificationMG>.Ins.RemoveListener<int, int, bool>(AllEvent.Finish_One_Level, EndGuid);
	}
	void CheckRoleControllerUI() {
		if (_RoleController == null) {
			// Looked up by its clone name until found, since the UI may appear after this guide
			// starts.
			_RoleController = GameObject.Find ("RoleControllerUIRoot(Clone)");
		}
		if (_RoleController != null) {
			_RoleController.SetActive(_isRolecontrollerUIEnble);
		}
	}
	void ProcessNextStep() {
		switch (_CurStep) {
		case 1:
			Singleton<AIMG>.Ins.EnableAI(39, false);
			(AIMG.ListOfAI[Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0]] as AIRole).IsEnableAutoSeekEnemy = false;
			// Targets the point at 80% of screen width and 20% of screen height, converted by the
			// camera; the unit reaching it finishes the step through _ActionFinished.
			_ShowDragFromToPos(CameraControl.Instance.ScreenToBeijingPos(new Vector3(Screen.width * 0.8f, Screen.height * 0.2f)));
			break;
		case 2:
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger, 0, "Event2", null);
			break;
		case 3:
			Singleton<AIMG>.Ins.EnableAI(39, false);
			_ShowDragFromToPos(CameraControl.Instance.ScreenToBeijingPos(new Vector3(Screen.width * 0.3f, Screen.height * 0.5f)));
			break;
		case 4:
			// Event3 fires one second after actor 39 is ordered to move.
			Invoke("_TriggerEvent", 1.0f);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, 
			                                 39,
			                                 new Vector3(747, 251, -190));
			break;
		case 5:
			Singleton<AIMG>.Ins.EnableAI(39, false);
			_showDragFromTo(39);
			Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
			Singleton<AIMG>.Ins.EnableAI(Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0], true);
			// _showDragFromTo sets no finish callback; this poller only removes the hint once
			// actor 39 has lost health.
			InvokeRepeating("_CheckIfActorTakeDamageMoveToPos", 0.5f, 0.2f);
			break;
		case 6:
			CancelInvoke("_CheckIfActorTakeDamageMoveToPos");
			_RoleController.SetActive(false);
			break;
		case 7:
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null, null);
			_RoleController.SetActive(false);
			// Forces the lead player actor's target to uid 40; the poller then advances once any
			// player actor is below max HP.
			Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0]]._TargetUID = 40;
			InvokeRepeating("_CheckIfActorTakeDamage", 0.5f, 0.5f);
			break;
		case 8:
			_RoleController.SetActive(false);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Active_Trigger,
			                                 0,
			                                "Event5");
			CancelInvoke("_CheckIfActorTakeDamage");
			break;
		case 9:
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable, null, null);
			// Cancels every invoke on this guide, including the UI check, so the controller UI
			// shown next stays visible.
			CancelInvoke();
			_RoleController.SetActive(true);
			_RoleController.transform.Find("PauseButton").gameObject.SetActive(false);
			if (_RoleController.transform.Find("AutoCombatNode") != null) {
				_RoleController.transform.Find("AutoCombatNode").gameObject.SetActive(false);
			}
			Singleton<AIMG>.Ins.EnableAI(false);
			_ShowCastSkill();
			// The step ends when any of the lead actor's skills shows a cooldown count above zero.
			InvokeRepeating("_CheckIfCastSkill", 0.1f, 0.1f);
			break;
		case 10:
			CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Enable, null, null);
			CancelInvoke("_CheckIfCastSkill");
			(AIMG.ListOfAI[Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0]] as AIRole).IsEnableAutoSeekEnemy = true;
			Singleton<AIMG>.Ins.EnableAI(true);
			break;
		default:
			break;
		}
	}
	void OnTriggerEnded(string triggerName) {
		FinishCurStep ();
	}
	void FinishCurStep() {
		// Called by triggers, by the drag hint and by the pollers; each call advances exactly one
		// step.
		_CurStep++;
		ProcessNextStep ();
	}
	void EndGuid(int id, int rank, bool isWin) {
		if (OnGuidFinishedCallback != null) {
			OnGuidFinishedCallback (null);
		}			
		// Unsubscribes right away because Destroy only takes effect at frame end.
		Singleton<NotificationMG>.Ins.RemoveListener<int, int, bool>(AllEvent.Finish_One_Level, EndGuid);
		Singleton<NotificationMG>.Ins.RemoveListener<string>(AllEvent.Tuto_Trigger_End, OnTriggerEnded);
		Destroy (this.gameObject);
	}
	void _TriggerEvent() {
		ClientLogic.Ins.SendEventToLogic (CombatEvent.Level_Active_Trigger,
		                                  0,
		                                  "Event3");
	}
	void _ShowDragFromToPos(Vector3 pos) {
		GameObject guideObj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/MoveToPosTuto") as GameObject;
		GameObject obj = (GameObject)GameObject.Instantiate (guideObj);
		obj.GetComponent<MoveToPosTutoScript> ().ShowDisplay(Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0], pos);
		obj.GetComponent<MoveToPosTutoScript> ()._ActionFinished = FinishCurStep;
	}
	void _showDragFromTo(int ToUid) {
		GameObject guideObj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/MoveToPosTuto") as GameObject;
		GameObject obj = (GameObject)GameObject.Instantiate (guideObj);
		obj.GetComponent<MoveToPosTutoScript> ().ShowDisplay(Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0], ToUid);
	}
	void _CheckIfActorTakeDamage() {
		foreach (int id in Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds) {
			int uid = id;
			// Breaks after the first damaged actor, so one poll advances only one step.
			if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._HP <
			    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._MaxHP) {
				FinishCurStep();
				break;
			}
		}
	}
	void _CheckIfActorTakeDamageMoveToPos() {
		if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[39]._HP <
		    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[39]._MaxHP) {
			// Only removes the hint; it does not advance the step.
			if (GameObject.Find("MoveToPosTuto(Clone)") != null) {
				Destroy(GameObject.Find("MoveToPosTuto(Clone)"));
			}
		}
	}
	void _ShowCastSkill() {
		GameObject RoleController = GameObject.Find ("RoleControllerUIRoot(Clone)");
		RoleController.SetActive (true);
		// Fixed child path under the controller UI; a missing node throws here.
		GameObject skillNode = RoleController.transform.
			FindChild ("LeftNode").
				FindChild ("RoleControllerNode1").
				FindChild ("SkillNode").
				FindChild ("SkillBtnRoot").gameObject;
		GameObject guideObj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Tutorial/SkillCastTuto") as GameObject;
		GameObject skillCastTuto = NGUITools.AddChild (skillNode, guideObj);
		skillCastTuto.GetComponent<SkillCastTutoScript> ().ShowDisplay (new Vector3(0, 30, -100));
	}
	void _CheckIfCastSkill() {
		int playerActorUid = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0];
		List<SkillCDData> cdDataList = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[playerActorUid]._SkillCDList;
		for (int i = 0; i < cdDataList.Count; i++) {
			if (cdDataList[i].SkillCDCount > 0) {
				GameObject RoleController = GameObject.Find ("RoleControllerUIRoot(Clone)");
				GameObject skillNode = RoleController.transform.
					FindChild ("LeftNode").
						FindChild ("RoleControllerNode1").
						FindChild ("SkillNode").
						FindChild ("SkillBtnRoot").
						FindChild ("SkillCastTuto(Clone)").gameObject;
				// Removes the tap hint before advancing, then returns so one poll advances only
				// one step.
				Destroy(skillNode);
				FinishCurStep();
				return;
			}
		}
	}
}
