/*
 * Routes raw touch events from a TouchManager to up to MaxRoleNumber RoleControllerLogic
 * components, one slot for each controllable major role. Each event raycasts from the camera and
 * sorts hits nearest first. Every registered role is then told whether the press landed on itself,
 * on another actor or on nothing. Parallel per-slot arrays hold the press time, the press position
 * and a lock that blocks a second self-press until the finger lifts. Input is ignored while
 * disabled or in auto mode, and combat events switch the enable flag and the selection.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RoleControllerMG : iCombatMG
{
	#region 玩家点触选中相关
	public TouchManager touchPad;
	/// <summary>
	/// Indexed like _myRole and sized from MaxRoleNumber when the instance is created, so changing
	/// that static later does not resize them.
	/// </summary>
	private float[] _touchTime = new float[MaxRoleNumber];
	private float[] _touchDownTime = new float[MaxRoleNumber];
	private Vector3[] _touchDownPosition = new Vector3[MaxRoleNumber];
	public float minPressAndHoldTime = 0.2f;//一次timestep
	public float minDragDistance = 5f;
	/// <summary>
	/// Compared directly with a squared distance on touch-up, so 400 admits moves shorter than 20
	/// units.
	/// </summary>
	public float maxTapMoveDistance = 400f;
	private bool[] _isTouchLock = new bool[MaxRoleNumber];
	private RoleControllerLogic[] _myRole = new RoleControllerLogic[MaxRoleNumber];
	private float _touchDistanceSquared;
	private float _minDragDistanceSquared;
	public static int MaxRoleNumber = 30;
	private bool _isRoleControllerEnable = false;       
    #endregion
	void Awake()
	{
		for (int i = 0; i < MaxRoleNumber; i++)
		{
			_isTouchLock[i] = false;
		}
		// The default 5 becomes 25, matching the sqrMagnitude check on touch move.
		_minDragDistanceSquared = minDragDistance * minDragDistance;
	}

	void Start()
	{
		// touchPad must be assigned before Start runs.
		touchPad.SetTouchPadDelegate(TouchManagerDelegate);
	}

	public void AddControllableRole(iCombatInstance roleCombatInstance)
	{
		int uid = roleCombatInstance.uid;
		// A uid of 0 is rejected.
		if (uid == 0)
		{
			return;
		}
		ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
		if (data != null)
		{
            // Only major actors become controllable; a newly added controller gets this uid, while
            // an existing one keeps its own.
            if (data._Mark.IsMajor())
			{
				if (roleCombatInstance.gameObject.GetComponent<RoleControllerLogic>() == null)
				{
					RoleControllerLogic role = roleCombatInstance.gameObject.AddComponent<RoleControllerLogic>();
					role._UID = uid;
				}

				// Takes the first empty slot, or reuses the first earlier slot whose actor is
				// dead, scanning in index order; when all 30 slots hold live roles, the role is
				// not stored.
				for (int i = 0; i < _myRole.Length; i++)
				{
					if (_myRole[i] == null)
					{
						_myRole[i] = roleCombatInstance.GetComponent<RoleControllerLogic>();
						break;
					}
					if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_myRole[i]._UID]._State.IsState(ActorStateType.Dead))
					{
						_myRole[i] = roleCombatInstance.GetComponent<RoleControllerLogic>();
						break;
					}
				}
			}
			else
			{
				return;
			}
		}
	}

	public void SetRoleControllerEnable(bool isEnable)
	{
		_isRoleControllerEnable = isEnable;
	}

	public void TouchManagerDelegate(TouchManager.TOUCH_EVENT touchEvent, Vector2 screenPosition, Vector3 worldPosition, int fingerId)
	{
		if (!_isRoleControllerEnable || Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode)
		{
			return;
		}
		switch (touchEvent)
		{
			case TouchManager.TOUCH_EVENT.TouchDown:
				Ray Ray = touchPad.mainCamera.ScreenPointToRay(new Vector3(screenPosition.x, screenPosition.y, 0));
				RaycastHit[] raycastHits = Physics.RaycastAll(Ray);
				Array.Sort(raycastHits, (hitA, hitB) => { return hitA.distance.CompareTo(hitB.distance); });
				foreach (RaycastHit hit in raycastHits)
				{
					// Only the nearest Player hit is handled. Other roles get Other with that
					// player, which deselects them, and the pressed role gets Self and stays
					// locked until touch-up, unless it is already locked.
					if (hit.transform.tag == "Player")
					{
						for (int i = 0; i < _myRole.Length; i++)
						{
							if (_myRole[i] == null)
								continue;
							if (hit.transform != _myRole[i].transform)
							{
								_myRole[i].OnTouchBegin(worldPosition, TAPRESULT.Other, fingerId, hit.transform.gameObject);
								_touchDownTime[i] = Time.realtimeSinceStartup;
								_touchDownPosition[i] = worldPosition;
							}
							else
							{
								if (_isTouchLock[i] == true)
									continue;
								_myRole[i].OnTouchBegin(worldPosition, TAPRESULT.Self, fingerId, null);
								_touchDownTime[i] = Time.realtimeSinceStartup;
								_touchDownPosition[i] = worldPosition;
								_isTouchLock[i] = true;
							}
						}
						break;
					}
				}
				// Every Enemy hit goes to all roles as Other, and RoleControllerLogic does nothing
				// for an Other press on an enemy.
				foreach (RaycastHit hit in raycastHits)
				{
					if (hit.transform.tag == "Enemy")
					{
						for (int i = 0; i < _myRole.Length; i++)
						{
							if (_myRole[i] == null)
								continue;
							_myRole[i].OnTouchBegin(worldPosition, TAPRESULT.Other, fingerId, hit.transform.gameObject);
							_touchDownTime[i] = Time.realtimeSinceStartup;
							_touchDownPosition[i] = worldPosition;
						}
					}
				}
				// A press on empty ground reaches only unlocked roles.
				if (!Array.Exists(raycastHits, h => h.transform.tag == "Player" || h.transform.tag == "Enemy"))
				{
					for (int i = 0; i < _myRole.Length; i++)
					{
						if (_myRole[i] != null)
						{
							if (_isTouchLock[i] == true)
								continue;
							_myRole[i].OnTouchBegin(worldPosition, TAPRESULT.Empty, fingerId, null);
							_touchDownTime[i] = Time.realtimeSinceStartup;
							_touchDownPosition[i] = worldPosition;
						}
					}
				}

				break;
			case TouchManager.TOUCH_EVENT.TouchMove:
			case TouchManager.TOUCH_EVENT.TouchStationary:
				for (int i = 0; i < _myRole.Length; i++)
				{
					if (_myRole[i] == null)
						continue;
					// Only the role whose drag this finger owns is updated, once the press has
					// lasted at least 0.2 s and moved at least 5 units; for example, a 0.3 s hold
					// that moved 4 units sends no drag.
					if (_myRole[i]._dragFingerID != fingerId)
						continue;
					_touchTime[i] = Time.realtimeSinceStartup - _touchDownTime[i];
					Vector3 dis = (_touchDownPosition[i] - worldPosition);
					if (_touchTime[i] >= minPressAndHoldTime && dis.sqrMagnitude >= _minDragDistanceSquared)
					{
						Ray touchRay = touchPad.mainCamera.ScreenPointToRay(new Vector3(screenPosition.x, screenPosition.y, 0));
						RaycastHit[] dragHits = Physics.RaycastAll(touchRay);
						Array.Sort(dragHits, (hitA, hitB) => { return hitA.distance.CompareTo(hitB.distance); });
						if (dragHits.Length == 0)
							_myRole[i].OnDrag(worldPosition, fingerId, null);
						else
							_myRole[i].OnDrag(worldPosition, fingerId, dragHits);
					}
				}
				break;
			case TouchManager.TOUCH_EVENT.TouchUp:
				Ray TouchRay = touchPad.mainCamera.ScreenPointToRay(new Vector3(screenPosition.x, screenPosition.y, 0));
				RaycastHit[] hits = Physics.RaycastAll(TouchRay);
				Array.Sort(hits, (hitA, hitB) => { return hitA.distance.CompareTo(hitB.distance); });
				Transform hitTarget = null;
				// hitTarget ends as the nearest Player or Enemy hit, or null.
				foreach (RaycastHit hit in hits)
				{
					if (hit.transform.tag == "Player" || hit.transform.tag == "Enemy")
					{
						hitTarget = hit.transform;
						break;
					}
				}
				for (int i = 0; i < _myRole.Length; i++)
				{
					if (_myRole[i] == null)
						continue;
					if (_myRole[i]._dragFingerID == fingerId)
						_isTouchLock[i] = false;
					_touchTime[i] = Time.realtimeSinceStartup - _touchDownTime[i];
					_touchDistanceSquared = (_touchDownPosition[i] - worldPosition).sqrMagnitude;
					// A tap is a release less than 0.2 s after the press with a squared move below
					// 400; anything else counts as a drag end, and only for the role that owns
					// this finger.
					if (_touchTime[i] < minPressAndHoldTime && _touchDistanceSquared < maxTapMoveDistance)
					{
						if (hitTarget == null)
						{
							_myRole[i].OnTap(worldPosition, TAPRESULT.Empty, null);
							_isTouchLock[i] = false;
						}
						else if (hitTarget == _myRole[i].transform)
						{
							_myRole[i].OnTap(worldPosition, TAPRESULT.Self, hitTarget.gameObject);
							_isTouchLock[i] = false;
							// A tap on a role's own object stops the loop, so roles in later slots
							// get no tap for this release.
							break;
						}
						else
						{
							_myRole[i].OnTap(worldPosition, TAPRESULT.Other, hitTarget.gameObject);
							_isTouchLock[i] = false;
							// continue skips the finger reset below for this slot.
							continue;
						}
					}
					else
					{
						if (_myRole[i] == null)
							continue;
						if (_myRole[i]._dragFingerID != fingerId)
							continue;

						// With no Player or Enemy hit, passing null makes OnDragEnd issue a move
						// to the release point.
						if (hitTarget == null)
							_myRole[i].OnDragEnd(worldPosition, null, fingerId);
						else
							_myRole[i].OnDragEnd(worldPosition, hits, fingerId);
					}

					if (_myRole[i]._dragFingerID == fingerId)
					{
						_myRole[i]._dragFingerID = -1;
						_isTouchLock[i] = false;
					}

				}
				break;

		}
	}

	public void SetRoleSelected(int uid)
	{
		for (int i = 0; i < _myRole.Length; i++)
		{
			if (_myRole[i] != null)
			{
				// The matching role is selected, and every other registered role is deselected.
				_myRole[i].SetRoleSelected(uid == _myRole[i]._UID, true);
			}
		}
	}

	public void SetRoleUnSelected(int uid)
	{
		for (int i = 0; i < _myRole.Length; i++)
		{
			if (_myRole[i] != null)
			{
				if (_myRole[i]._UID == uid)
					_myRole[i].SetRoleSelected(false, false);
			}
		}
	}
   //获取可控制角色的唯一ID列表
   public List<int> GetControllableRoleList()
    {
        List<int> _roleList = new List<int>();
        for (int i = 0; i < _myRole.Length; i++)
        {
            if (_myRole[i] != null)
            {
                _roleList.Add(_myRole[i]._UID);
            }
        }
        return _roleList;
    }

    public int GetRoleTarget(int roleId)
    {
        foreach (RoleControllerLogic _role in _myRole)
        {
            if (_role != null && roleId == _role._UID)
                return _role.TargetUID;
        }
        // Returns 0 when no registered role has this uid.
        return 0;
    }
    #region 事件处理
    public override void OnRecvEvent(CombatEvent _Event, iCombatInstance _Object, object _FirstArgs)
	{
		if (_Event == CombatEvent.Role_Controller_Role_Selected)
		{
			SetRoleSelected(_Object.uid);
			// After the selection changes, the UI is told which role is selected.
			ClientLogic.Ins.SendEventToCombat(CombatEvent.UI_Role_Selected, _Object.uid, null, null);
		}
		else if (_Event == CombatEvent.Role_Controller_Role_Unselected)
		{
			SetRoleUnSelected(_Object.uid);
		}
		else if (_Event == CombatEvent.Role_Controller_Enable)
		{
			_isRoleControllerEnable = true;
		}
		else if (_Event == CombatEvent.Role_Controller_Disable)
		{
			_isRoleControllerEnable = false;
		}
	}

    #endregion
}
