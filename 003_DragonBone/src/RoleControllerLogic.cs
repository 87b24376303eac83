/*
 * Turns touch callbacks passed in by RoleControllerMG into selection, drag-line and move or attack
 * commands for one player-controlled role. A press on the role arms a drag for that finger. Drag
 * updates point the line at the first valid target under the finger, and drag-end or tap sends
 * chase, attack or move-to-position events to the logic side. Selection, the owning finger id and
 * a short double-tap window are kept per component, and _UID must be set before Start, which reads
 * this role's combat data.
 */
using UnityEngine;
using System.Collections.Generic;


public class RoleControllerLogic : iCombatLogic
{
	void Start()
	{
		if (gameObject.GetComponent<RoleControllerView>() == null)
			_roleControllerView = gameObject.AddComponent<RoleControllerView>();
		else
		{
			_roleControllerView = gameObject.GetComponent<RoleControllerView>();
		}
		AddUnderHaloEffect();
	}

	/// <summary>
	/// Default and unmatched colours add no effect; each other colour attaches one named halo
	/// effect to this object.
	/// </summary>
	void AddUnderHaloEffect()
	{
		RoleData role = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_UID]._OriginDatas;
		HeroUnderHaloColour HeroUnderHaloColour = RoleDataMG.GetEffectUnderHaloColour(role);
		switch (HeroUnderHaloColour)
		{
			case HeroUnderHaloColour.Default:
				break;
			case HeroUnderHaloColour.Blue:
				UnityUtility.AddUiEffect("EffectUnderHaloBlue", gameObject);
				break;
			case HeroUnderHaloColour.Purple:
				UnityUtility.AddUiEffect("EffectUnderHaloPurple", gameObject);
				break;
			case HeroUnderHaloColour.Orange:
				UnityUtility.AddUiEffect("EffectUnderHaloOrange", gameObject);
				break;
			default:
				break;
		}

	}

	#region 主角选中检测相关方法

	/// <summary>
	/// Counts down the double-tap window that OnTap opens; when it runs out, the next tap on self
	/// counts as a first tap again.
	/// </summary>
	void Update()
	{
		if (_doubleClickIntervalCount > 0)
		{
			_doubleClickIntervalCount -= Time.deltaTime;
			if (_doubleClickIntervalCount <= 0)
			{
				_isFirstClickEnabled = false;
				_doubleClickIntervalCount = 0;
			}
		}
	}

	public void OnTouchBegin(Vector3 dest, TAPRESULT tapResult, int fingerid, GameObject targetGo)
	{
        // Components on objects tagged Enemy ignore touch-begin.
        if (gameObject.tag == "Enemy")
        {
            return;
        }
		if (tapResult == TAPRESULT.Self)
		{
			_isDragBegin = true;
			SetRoleSelected(true, false);
			SendEventToCombat(CombatEvent.UI_Role_Selected, _UID, null, null);
			_dragFingerID = fingerid;
		}
		else if (tapResult == TAPRESULT.Other)
		{
			// Pressing another Player deselects this role, so only the pressed player role stays
			// tap-selected.
			if (targetGo.tag == "Player")
				SetRoleSelected(false, false);
		}
		else if (tapResult == TAPRESULT.Empty)
		{
			_isDragBegin = false;
		}
	}

	public void OnDrag(Vector3 dest, int fingerid, RaycastHit[] targets)
	{
		// Only the finger that started the drag on this role may update it.
		if (!_isDragBegin || _dragFingerID != fingerid)
		{
			return;
		}
		if (targets == null)
		{
			_roleControllerView.SetDragLineDestination(dest, DragLineType.Empty);
			return;
		}
		if (targets.Length == 0)
		{
			_roleControllerView.SetDragLineDestination(dest, DragLineType.Empty);
			return;
		}
		// Hits arrive sorted nearest first, so the line snaps to the closest hit that
		// CheckAndAdjustAttackTarget accepts; the ids it writes back are not used here, and a
		// valid hit tagged neither Player nor Enemy does not stop the scan.
		foreach (RaycastHit hit in targets)
		{
			// Hits without iCombatInstance are skipped.
			iCombatInstance hitInstance = hit.transform.gameObject.GetComponent<iCombatInstance>();
			if (hitInstance == null)
				continue;
			int selected = hitInstance.uid;
			int rule = _UID;
			if (SkillLogic.CheckAndAdjustAttackTarget(ref rule,ref selected))
			{
				if (hit.transform.gameObject.tag == "Player")
				{
					_roleControllerView.SetDragLineDestination(hit.transform, DragLineType.TeamMenber);
					return;
				}
				if (hit.transform.gameObject.tag == "Enemy")
				{
					_roleControllerView.SetDragLineDestination(hit.transform, DragLineType.Enemy);
					return;
				}
			}
		}
		_roleControllerView.SetDragLineDestination(dest, DragLineType.Empty);
	}

	public void OnDragEnd(Vector3 dest, RaycastHit[] targets, int fingerid)
	{
		if (!_isDragBegin || _dragFingerID != fingerid)
		{
			return;
		}
		// Clearing the finger and drag flag first makes any later drag-end from the same finger
		// return early.
		_dragFingerID = -1;
		_isDragBegin = false;
		if (targets == null)
		{
			SendMoveToPositionEvent(dest);
			return;
		}
		foreach (RaycastHit hit in targets)
		{
			iCombatInstance hitInstance = hit.transform.gameObject.GetComponent<iCombatInstance>();
			if (hitInstance == null)
				continue;
			int selected = hitInstance.uid;
			int rule = _UID;
			if (SkillLogic.CheckAndAdjustAttackTarget(ref rule, ref selected))
			{
				// Melee roles chase the target, while ranged roles attack from where they stand.
				if (!PreDecitionLogic.IsRangedAttacker(_UID))
					SendMoveToTargetEvent(hit.transform.gameObject);
				else
					SendAttackEvent(hit.transform.gameObject);
				return;
			}
		}
		SendMoveToPositionEvent(dest);
	}

	public void OnTap(Vector3 dest, TAPRESULT tapResult, GameObject targetGo)
	{
		_isDragBegin = false;
		if (targetGo == null)
		{
			if (_isTapSelected)
			{
				_roleControllerView.SetDragLineDestination(dest, DragLineType.Empty);
			}
		}
		else if (targetGo == gameObject)
		{
			if (_isTapSelected)	//双击模拟,连续点击自己
			{
				// A first tap on an already selected self opens a 0.3 second window, and a second
				// tap inside it takes the else branch.
				if (!_isFirstClickEnabled)
				{
					_isFirstClickEnabled = true;
					_doubleClickIntervalCount = _doubleClickInterval;
				}
				else
				{
					int selected = targetGo.GetComponent<iCombatInstance>().uid;
					int rule = _UID;
					// Sends an attack event for this role's own object only when the role is
					// ranged and the check accepts it; either way the window then closes.
					if (PreDecitionLogic.IsRangedAttacker(_UID) && SkillLogic.CheckAndAdjustAttackTarget(ref rule,ref selected))
						SendAttackEvent(targetGo);
					_isFirstClickEnabled = false;
                    Debug.Log("double click~~~~~~~~~~~~~~~~");
				}
			}
		}
		else if (targetGo != gameObject && targetGo.tag == "Player")
		{
			_isTapSelected = false;
		}
		// Below here only a tap-selected role acts; a tap on self matches neither branch and
		// issues no command.
		if (!_isTapSelected)
		{
			return;
		}
		//自动寻径
		if (targetGo == null)
		{
			SendMoveToPositionEvent(dest);
		}
		else if (targetGo != gameObject)
		{
			// Assumes that any tapped object other than self carries an iCombatInstance.
			int selected = targetGo.GetComponent<iCombatInstance>().uid;
			int rule = _UID;
			if (SkillLogic.CheckAndAdjustAttackTarget(ref rule,ref selected))
			{
				if (!PreDecitionLogic.IsRangedAttacker(_UID))
					SendMoveToTargetEvent(targetGo);
				else
					SendAttackEvent(targetGo);
			}
			else
			{
				SendMoveToPositionEvent(dest);
			}
		}
		_dragFingerID = -1;
	}

	/// <summary>
	/// isFromUI is not read; selecting also notifies the logic side with Actor_Action_Select, while
	/// deselecting only hides the effect.
	/// </summary>
	public void SetRoleSelected(bool isSelected, bool isFromUI)
	{
		if (isSelected)
		{
			_isTapSelected = true;
			_roleControllerView.SetShowSelectedEffect(true);
			ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Select, _UID, null, null);
		}
		else
		{
			_isTapSelected = false;
			_roleControllerView.SetShowSelectedEffect(false);
		}
	}

	public void SendMoveToPositionEvent(Vector3 dest)
	{
		// Frees every attack slot this role holds on any actor, except on an actor whose current
		// target is this role; the keys are copied first so slots can be written inside the loop.
		foreach (var item in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
		{
			ActorData ac = item.Value;
			List<int> slotKeys = new List<int>(ac._AttackSlotDict.Keys);
			foreach (int keys in slotKeys)
			{
				if (ac._AttackSlotDict[keys] == _UID && ac._TargetUID != _UID)
				{
					ac._AttackSlotDict[keys] = 0;
				}
			}
		}
		_roleControllerView.SetDragLineDestination(dest, DragLineType.Empty);
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Move_To_Pos, _UID, dest, null);
	}

	/// <summary>
	/// Draws the line to the target, asks the logic side to chase it, and stores its id for
	/// RoleControllerMG.GetRoleTarget.
	/// </summary>
	public void SendMoveToTargetEvent(GameObject targetGo)
	{
		if (targetGo.tag == "Enemy")
			_roleControllerView.SetDragLineDestination(targetGo.transform, DragLineType.Enemy);
		else
			_roleControllerView.SetDragLineDestination(targetGo.transform, DragLineType.TeamMenber);
		iCombatInstance ic = targetGo.GetComponent<iCombatInstance>();
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Chase_Target, _UID, ic.uid, null);
        TargetUID = ic.uid;
	}

	public void SendAttackEvent(GameObject targetGo)
	{
		if (targetGo.tag == "Enemy")
			_roleControllerView.SetDragLineDestination(targetGo.transform, DragLineType.Enemy);
		else
			_roleControllerView.SetDragLineDestination(targetGo.transform, DragLineType.TeamMenber);
		// The line is drawn even to a dead target, but no attack event is sent and no target id is
		// stored for it.
		if (!ActorUtility.IsActorAlive(targetGo.GetComponent<iCombatInstance>().uid))
		{
			return;
		}
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Attack_Target, _UID, targetGo.GetComponent<iCombatInstance>().uid, null);
        TargetUID = targetGo.GetComponent<iCombatInstance>().uid;
	}

	#endregion

	#region 字段与属性
	RoleControllerView _roleControllerView;

	bool _isDragBegin = false;
	bool _isTapSelected = false;
	float _doubleClickInterval = 0.3f; //双击有效时间
	float _doubleClickIntervalCount = 0;
	bool _isFirstClickEnabled = false;
	/// <summary>
	/// -1 means no finger owns a drag; RoleControllerMG reads and resets it.
	/// </summary>
	public int _dragFingerID = -1;
	public int _UID { get; set; }		//角色唯一ID
    public int TargetUID { get; set; }  //角色攻击目标唯一ID
	#endregion
}
