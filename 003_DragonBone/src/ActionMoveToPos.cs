/*
 * Moves an actor in a straight line toward a target position, one step per frame, and then ends
 * the actor's current command. Enter reads the actor and the target from a CombatEventData and
 * adjusts the target's Z by the actor's UID. It then turns the actor toward the target and starts
 * the "run" animation. Update advances a private copy of the position by GetSpeed, sends it to the
 * view, and snaps to the target once close enough or past it. Subclasses change only the step
 * length, by overriding GetSpeed.
 */
using UnityEngine;

public class ActionMoveToPos : ActionBase {
    protected Vector3 m_vTargetPos;
    protected Vector3 m_vCurentPos;

    protected ActorCanMove m_ActorRef;

    public ActionMoveToPos() : base() { }

    public override void Enter(object _Param = null) {
        base.Enter(_Param);
        CombatEventData _Data = (CombatEventData)_Param;
        m_ActorRef = (ActorCanMove)_Data.m_FirstObject;
        m_vTargetPos = (Vector3)_Data.m_SecondObject;
        ActorUtility.AdjustZValue(ref m_vTargetPos, m_ActorRef._iUID);
        Transform _ActorTransformRef = m_ActorRef._ActorDataRef._Transform;
        m_vCurentPos = _ActorTransformRef.position;

        Vector3 _MoveDir = m_vTargetPos - m_vCurentPos;
        _MoveDir.Normalize();
        // Only the sign of the X direction matters. A target to the left gives (1,1,1); a target
        // to the right, or one straight up or down with x of 0, gives (1,1,-1).
        if (_MoveDir.x < 0.0f) {
            _MoveDir = new Vector3(1.0f, 1.0f, 1.0f);
        } else {
            _MoveDir = new Vector3(1.0f, 1.0f, -1.0f);
        }
        SendEventToCombat(CombatEvent.Actor_View_Change_Face, m_ActorRef._iUID, _MoveDir, null);
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "run", null);
    }

    protected virtual float GetSpeed() {
        string _Str = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MoveSpeedTransformRate").Value;
        // Step length for this frame is move speed divided by the MoveSpeedTransformRate setting,
        // times frame time. For example, speed 300, rate 100 and 0.02 s give a step of 0.06.
        return (float)m_ActorRef._ActorDataRef._MoveSpeed / (float)TypeFunc.GetIntFromString(_Str) * Time.deltaTime;
    }

    public override void Update() {
        if (!m_bRunAction) {
            return;
        }
        if (m_ActorRef._ActorDataRef == null) {
            OnFinishAction();
            return;
        }
        Vector3 _MoveDir = m_vTargetPos - m_vCurentPos;
        _MoveDir.Normalize();
        float _Speed = GetSpeed();
        m_vCurentPos += _Speed * _MoveDir;
        Vector3 _SubVector = m_vTargetPos - m_vCurentPos;
        float _Dis = _SubVector.sqrMagnitude;
        _SubVector.Normalize();
        // Finishes when the squared remaining distance is at most one step, or when the direction
        // to the target no longer matches the move direction because the step went past it.
        // Unity's approximate vector equality is used for that comparison. The position event
        // below is still sent on the finishing frame, so the view gets the snapped target.
        if (_Dis <= _Speed || _SubVector != _MoveDir) {
            m_vCurentPos = m_vTargetPos;
            OnFinishAction();
        }
        SendEventToCombat(CombatEvent.Actor_View_Change_Pos, m_ActorRef._iUID, m_vCurentPos, null);
    }

    protected void OnFinishAction() {
        if (m_ActorRef == null) {
            Exit(null);
        } else {
            m_ActorRef.EndCurCmd();
        }
    }
}
