/*
 * Moves an actor to an attack slot beside a target that may itself be moving. Enter looks up the
 * target's data and computes the slot offset from the slot index and both half-widths. It then
 * faces the target and either finishes at once if already in range, or starts moving. Monsters
 * first idle for a random 0.1 to 0.5 s. In Move, each frame faces the target again. When the actor
 * is in range, or the slot has changed, Move asks the logic layer to update the attack slot;
 * otherwise it steps toward the target's position plus the offset.
 */
using UnityEngine;

public class ActionTraceObject : ActionBase {
    public enum ActionStep { 
        Wait,
        Move,
    }

    /// <summary>
    /// Slot index taken from the command data. Move compares it each frame with the slot
    /// PreDecitionLogic currently finds.
    /// </summary>
    private int m_iOldPos;
    private float m_fWaitTime;
    private float m_fWaitRecord;
    private ActionStep m_Step = ActionStep.Move;

    /// <summary>
    /// Offset from the target's position to the slot, Z-adjusted with UID 0.
    /// </summary>
    private Vector3 m_vOffPos = new Vector3(0.0f, 0.0f, 0.0f);
    /// <summary>
    /// Private copy of the actor's position. Move advances it and sends it to the view; this class
    /// never writes the transform.
    /// </summary>
    private Vector3 m_vCurrentPos = new Vector3(0.0f, 0.0f, 0.0f);

    private ActorCanTrace m_ActorRef;
    private ActorData m_TargetDataRef;

    public ActionTraceObject() : base() { }

    public override void Enter(object _Param = null) {
        base.Enter(_Param);

        CombatEventData _InData = (CombatEventData)_Param;
        m_ActorRef = (ActorCanTrace)_InData.m_FirstObject;
        m_vCurrentPos = m_ActorRef._ActorDataRef._Transform.position;

        CombatEventData _TargetData = (CombatEventData)_InData.m_SecondObject;
        int _iTargetID = (int)_TargetData.m_FirstObject;
        // A missing target logs an error and ends the command before m_TargetDataRef is set.
        if (!ActorUtility.IsActorObjectExist(_iTargetID)) {
            DebugEx.Error("Target is dead ,can't trace it .");
            OnFinishAction();
            return;
        }
        m_TargetDataRef = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iTargetID];

        if ((int)_TargetData.m_SecondObject == 4) {
            DebugEx.Info("test!");
        }
        m_iOldPos = (int)_TargetData.m_SecondObject;
        
        // Half-widths use integer division, so odd widths round down. For example, a width of 61
        // gives 30.
        int _iMyWidth = m_ActorRef._ActorDataRef._Width / 2;
        int _iTargetWidth = m_TargetDataRef._Width / 2;
        m_vOffPos = PreDecitionLogic.AttackSlotOffset(m_iOldPos, _iTargetWidth, _iMyWidth);
        ActorUtility.AdjustZValue(ref m_vOffPos, 0);

        Vector3 _SubVector = m_TargetDataRef._Transform.position - m_vCurrentPos;
        _SubVector.Normalize();
        if (_SubVector.x < 0.0f) {
            _SubVector = new Vector3(1.0f, 1.0f, 1.0f);
        } else {
            _SubVector = new Vector3(1.0f, 1.0f, -1.0f);
        }
        SendEventToCombat(CombatEvent.Actor_View_Change_Face, m_ActorRef._iUID, _SubVector, null);
        // Already in range: the actor idles and the command ends without moving. Otherwise
        // monsters wait a random time first and other actors run at once.
        if (IsInAttackArea() == false) {
            if (m_ActorRef._ActorDataRef._Mark.IsMonster()) {
                m_fWaitRecord = 0.0f;
                m_fWaitTime = UnityEngine.Random.Range(0.1f, 0.5f);
                m_Step = ActionStep.Wait;
                SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "idle", null);
            } else {
                m_Step = ActionStep.Move;
                SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "run", null);
            }
        } else {
            SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "idle", null);
            OnFinishAction();
        }
    }
	
    private bool IsInAttackArea() {
        int _iTargetWidth = m_TargetDataRef._Width / 2;
        int _iMyWidth = m_ActorRef._ActorDataRef._Width / 2;
        string _Val = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AttackPosDistance").Value;
        int _iMinX = int.Parse(_Val);
        // The actor is in range when both axis gaps are below these limits. For X, the limit is
        // both half-widths plus (AttackPosDistance + 80) scaled by the X rate. For example,
        // half-widths 40 and 30, a setting of 20 and a rate of 1 give 170. For Y, only the 30 is
        // scaled, and the slot offset's Y is added unscaled.
        float _fX = _iTargetWidth + _iMyWidth + (_iMinX + 80.0f) * Singleton<SuitResolution>.Ins.GetActorXRate();
        float _fY = Mathf.Abs(m_vOffPos.y) + 30.0f * Singleton<SuitResolution>.Ins.GetActorYRate();
        Vector3 _Pos = m_TargetDataRef._Transform.position;
        return Mathf.Abs(m_vCurrentPos.x - _Pos.x) < _fX && Mathf.Abs(m_vCurrentPos.y - _Pos.y) < _fY;
    }

    public override void Update() {
        if (!m_bRunAction) {
            return;
        }
        // The Unity null check is also true for a destroyed transform. The command ends as soon as
        // the target's transform is gone.
        if (null == m_TargetDataRef._Transform) {
            OnFinishAction();
            return;
        }

        switch (m_Step) {
            case ActionStep.Wait:
                Wait();
                break;
            case ActionStep.Move:
                Move();
                break;
            default:
                break;
        }
    }

    private void Wait() {
        // The check comes before the increment, so a zero wait still spends one Update in Wait
        // before moving starts.
        if (m_fWaitRecord >= m_fWaitTime) {
            BeginMove();
        }
        m_fWaitRecord += Time.deltaTime;
    }

    private void BeginMove() {
        m_Step = ActionStep.Move;
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "run", null);
    }

    private void Move() {
        Vector3 _SubVector = m_TargetDataRef._Transform.position - m_vCurrentPos;
        _SubVector.Normalize();
        // Unlike Enter, an x of exactly 0 leaves the normalized direction itself as the facing
        // value sent below.
        if (_SubVector.x < 0.0f) {
            _SubVector = new Vector3(1.0f, 1.0f, 1.0f);
        } else if (_SubVector.x > 0.0f) {
            _SubVector = new Vector3(1.0f, 1.0f, -1.0f);
        } 
        SendEventToCombat(CombatEvent.Actor_View_Change_Face, m_ActorRef._iUID, _SubVector, null);

        // In both early returns, no step is taken this frame and the action does not end itself.
        // The update request goes to the logic layer.
        if (IsInAttackArea()) {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Update_Attack_Slot, m_ActorRef._iUID, m_TargetDataRef._Uid, null);
            return;
        }

        int _iCurSlot = PreDecitionLogic.FindAttackSlot(m_ActorRef._iUID, m_TargetDataRef._Uid);
        if (_iCurSlot != m_iOldPos) {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Update_Attack_Slot, m_ActorRef._iUID, m_TargetDataRef._Uid, null);
            return;
        }

        // The goal is recomputed each frame from the target's current position plus the fixed
        // offset, so it follows a moving target.
        Vector3 _vTargetPos = m_TargetDataRef._Transform.position + m_vOffPos;
        Vector3 _MoveDir = _vTargetPos - m_vCurrentPos;
        _MoveDir.Normalize();
        string _Str = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MoveSpeedTransformRate").Value;
        // Same step formula as ActionMoveToPos.GetSpeed, and the finish test below matches it:
        // snap to the goal when within one step or past it.
        float _Speed = (float)m_ActorRef._ActorDataRef._MoveSpeed / (float)TypeFunc.GetIntFromString(_Str) * Time.deltaTime;
        m_vCurrentPos += _Speed * _MoveDir;
        Vector3 _SubVector2 = _vTargetPos - m_vCurrentPos;
        float _Dis = _SubVector2.sqrMagnitude;
        _SubVector2.Normalize();
        if (_Dis <= _Speed || _SubVector2 != _MoveDir) {
            m_vCurrentPos = _vTargetPos;
            OnFinishAction();
        }
        SendEventToCombat(CombatEvent.Actor_View_Change_Pos, m_ActorRef._iUID, m_vCurrentPos, null);
    }

    private void OnFinishAction() {
        if (m_ActorRef == null) {
            Exit(null);
        } else {
            m_ActorRef.EndCurCmd();
        }
    }
}
