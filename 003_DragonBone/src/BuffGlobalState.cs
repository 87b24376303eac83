/*
 * Implements the buff states that AIActor.CreateBuffState builds and the state machine runs each
 * Update. Each subclass writes its BuffStateType into _stateType in its constructor so
 * CheckHasBuffByType can find it, and keeps the buff id it was created with. Most buffs set
 * ActorStateType flags on the actor's data in Enter and remove the same flags in Exit. Several
 * also switch the actor's current state to RoleWhite or MonsterWhite, then back to an idle state
 * or to the attack target. Some are ended from outside Update, through taps, healing or damage
 * charges, and several end the actor by setting IsMarkAsDead.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// _buffId keys the buff in the state machine and _stateType is what CheckHasBuffByType compares;
/// the base Enter, Execute and Exit do nothing.
/// </summary>
public class BuffGlobalState : AIActorState
{
    protected int _stateType;
    protected int _buffId;

    public BuffGlobalState(int buffId) 
    {
        _buffId = buffId;
    }

    public int GetBuffId()
    {
        return _buffId;
    }

    public int GetBuffType()
    {
        return _stateType;
    }

    public override void Enter() { }
    public override void Execute() { }
    public override void Exit() { }
}

public class BuffGlobalTerrored : BuffGlobalState
{
    private Vector3 _destPos;
    /// <summary>
    /// Seconds until the next random move; starting at 0.1 makes the first move come a tenth of a
    /// second after the buff starts executing.
    /// </summary>
    private float _randomTimeCount = 0.1f;

    public BuffGlobalTerrored(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Terror;
    }

    /// <summary>
    /// Picks a random screen point and keeps the actor's current z, so only x and y change. It
    /// sends the move, then waits RandomRange(5, 20) tenths of a second; a roll of 12 gives 1.2
    /// seconds.
    /// </summary>
    private void setRandomDest()
    {
        Vector2 randPos = PreDecitionLogic.FindRandomPosInScreen();
        _destPos.x = randPos.x;
        _destPos.y = randPos.y;
        _destPos.z = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[Actor.UID]._Transform.localPosition.z;

        Singleton<AIMG>.Ins.SendActorMoveResponse(Actor.UID, _destPos);
        _randomTimeCount = NGUITools.RandomRange(5, 20) / 10.0f;
    }

    /// <summary>
    /// Heroes also lose player control, and every actor loses attacking, skill casting and hatred
    /// refresh; Exit deletes the same flags.
    /// </summary>
    public override void Enter()
    {
        if (this.Actor.IsHero)
        {
            this.Actor.StateMachine.ChangeState(new RoleWhite());
            this.Actor.ActorInfor._State.AddState(ActorStateType.CannotControl);
        }
        else
        {
            this.Actor.StateMachine.ChangeState(new MonsterWhite());
        }

        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotAttack);
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotCastSkill);
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotRefreshHatred);
    }

    public override void Execute()
    {
        _randomTimeCount -= Time.deltaTime;

        // Each time the timer drops below zero a new move is sent and a new delay drawn, so moves
        // repeat while the buff lasts.
        if (_randomTimeCount < 0)
        {
            setRandomDest();
        }
    }

    public override void Exit()
    {
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotAttack);
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotRefreshHatred);
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotCastSkill);

        // Heroes return to RoleIdle. Monsters resume a live target through SetAttackTarget, and
        // otherwise stop moving and go idle; HasAttackTarget may clear a dead target first.
        if (this.Actor.IsHero)
        {
            this.Actor.StateMachine.ChangeState(new RoleIdle());
            this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotControl);
        }
        else if (this.Actor.HasAttackTarget())
        {
            this.Actor.SetAttackTarget(this.Actor.AttackTargetUID);
        }
        else
        {
            Singleton<AIMG>.Ins.SendActorStopMoveResponse(this.Actor.UID);
            this.Actor.StateMachine.ChangeState(new MonsterIdle());
        }
    }
}

public class BuffGlobalTaunted : BuffGlobalState
{
    /// <summary>
    /// Source of the taunt, set by CreateBuffState from fromId; a value of 0 or less makes Enter
    /// skip forcing a target.
    /// </summary>
    public int TargetId;
    public BuffGlobalTaunted(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Taunt;
    }

    /// <summary>
    /// Adds CannotRefreshHatred, and CannotControl for heroes, before forcing the attack target
    /// onto the taunt source.
    /// </summary>
    public override void Enter()
    {
        if (this.Actor.IsHero)
        {
            this.Actor.ActorInfor._State.AddState(ActorStateType.CannotControl);
        }

        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotRefreshHatred);
        if(TargetId > 0)
            this.Actor.SetAttackTarget(TargetId);
    }

    public override void Exit()
    {
        if (this.Actor.IsHero)
        {
            this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotControl);
        }

        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotRefreshHatred);

        // Only the AI config with this exact id is put back into MonsterIdle when the taunt ends;
        // other actors keep their current state.
        if (this.Actor.AIConfigID == 150000017)
        {
            MonsterIdle newState = new MonsterIdle();
            this.Actor.StateMachine.ChangeState(newState);
        }
    }
}

public class BuffGlobalStun : BuffGlobalState
{
    public BuffGlobalStun(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Stun;
    }

    /// <summary>
    /// Stops every action first, then puts the actor in RoleWhite or MonsterWhite and blocks
    /// movement, skill casting and hatred refresh.
    /// </summary>
    public override void Enter()
    {
        Singleton<AIMG>.Ins.SendActorStopAllActionsResponse(this.Actor.UID);

        if (this.Actor.IsHero)
        {
            this.Actor.StateMachine.ChangeState(new RoleWhite());
        }
        else
        {
            this.Actor.StateMachine.ChangeState(new MonsterWhite());
        }
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotMove);
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotCastSkill);
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotRefreshHatred);
    }

    public override void Exit()
    {
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotMove);
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotCastSkill);
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotRefreshHatred);

        if (this.Actor.IsHero)
        {
            this.Actor.StateMachine.ChangeState(new RoleIdle());
        }
        else if (this.Actor.HasAttackTarget() && this.Actor.AIConfigID != 150000017)
        {
            this.Actor.SetAttackTarget(this.Actor.AttackTargetUID);
        }
        else
        {
            this.Actor.StateMachine.ChangeState(new MonsterIdle());
        }
    }
}

/// <summary>
/// Inherits stun's Enter, so a petrified actor is also stunned; the constructor overwrites the
/// type, so this buff is found as Petrification and not as Stun.
/// </summary>
public class BuffGlobalPetrification : BuffGlobalStun
{
    private int _tapCount;
    private bool _isMarkAsDead;

    public BuffGlobalPetrification(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Petrification;

        // Fifteen taps end the buff: each OnTap subtracts one, and the fifteenth brings the count
        // to 0.
        _tapCount = 15;
    }

    public void OnTap()
    {
        _tapCount--;

        if (_tapCount <= 0)
        {
            _isMarkAsDead = true;

            // Removal is requested through combat logic rather than made on the state machine
            // directly.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Stop_Buff, this.Actor.UID, this._buffId);
        }
    }

    /// <summary>
    /// When broken by taps, flags the actor dead and skips stun's Exit, so its flags and state
    /// switch are not undone; otherwise it ends like a stun.
    /// </summary>
    public override void Exit()
    {
        if (_isMarkAsDead)
        {
            this.Actor.IsMarkAsDead = true;
        }
        else
        {
            base.Exit();
        }
    }
}

public class BuffGlobalDying : BuffGlobalState
{
    private float _timeCount;
    private bool _isMarkAsDead = true;

    public BuffGlobalDying(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Dying;

        // The lifetime comes from the buff's config entry and is counted down by Execute on each
        // Update.
        _timeCount = Singleton<ConfigMG>.Ins.m_MonomerBuffTable.GetConfigByKey(buffId).LifeTime;
    }

    /// <summary>
    /// Called from AIActor.Attacked on a positive amount. It clears the death mark and asks logic
    /// to stop the buff, and Exit then re-marks only if the lifetime had already run out.
    /// </summary>
    public void OnHealed()
    {
        this.Actor.IsMarkAsDead = false;

        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Stop_Buff, this.Actor.UID, this._buffId);
    }

    public override void Execute()
    {
        _timeCount -= Time.deltaTime;
    }

    public override void Exit()
    {
        // Only an expired lifetime marks the actor dead; for example, a LifeTime of 3 with removal
        // after 2 seconds leaves _timeCount at 1, so there is no mark.
        if (_isMarkAsDead && _timeCount <= 0)
        {
            this.Actor.IsMarkAsDead = true;
        }
    }
}

public class BuffGlobalInvincible : BuffGlobalState
{
    public BuffGlobalInvincible(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Invincible;
    }

    /// <summary>
    /// Blocks both being attacked and being buffed until Exit removes the same two flags.
    /// </summary>
    public override void Enter()
    {
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotBeAttacked);
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotBeBuffed);
    }

    public override void Exit()
    {
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotBeAttacked);
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotBeBuffed);
    }
}

/// <summary>
/// Carries only its type and id; its Enter, Execute and Exit are the base methods that do nothing.
/// </summary>
public class BuffGlobalPrisoned : BuffGlobalState
{
    public BuffGlobalPrisoned(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.Prison;
    }
}

/// <summary>
/// 响应对方的被击事件。用对方攻击次数计数
/// </summary>
public class BuffGlobalDamageOffset : BuffGlobalState
{
    /// <summary>
    /// Remaining charges; it starts at 3 and each DamageOffsetCount call spends one.
    /// </summary>
    private int currentDamageOffsetCount;

    public BuffGlobalDamageOffset(int buffId)
        : base(buffId)
    {
        _stateType = (int)BuffStateType.DamageOffset;
        //响应BUFF产生者被击事件，要屏蔽掉状态机轮循
        this.IsAutoUpdate = false;
        //增加伤害抵消次数
        currentDamageOffsetCount = 3;
    }

    public override void Enter()
    {
        //action消耗计数期间免疫攻击
        this.Actor.ActorInfor._State.AddState(ActorStateType.CannotBeAttacked);
        //增加被动增益技能，驱散类技能删除当前action
        this.Actor.ActorInfor._SkillTrigger.AddSkill(140053007);
    }

    /// <summary>
    /// Driven by AIActor.TakingDamage, not by Update; when the count reaches 0 the buff stops
    /// itself through the actor's buff list.
    /// </summary>
    public void DamageOffsetCount()
    {
        --this.currentDamageOffsetCount;
        if (currentDamageOffsetCount <= 0)
        {
            //移除自己
            this.Actor.ActorInfor._ActorBuffList.StopBuff(this._buffId);
        }
    }

    /// <summary>
    /// Undoes exactly what Enter added: the CannotBeAttacked flag and the same passive skill id.
    /// </summary>
    public override void Exit()
    {
        this.Actor.ActorInfor._State.DeleteState(ActorStateType.CannotBeAttacked);
        this.Actor.ActorInfor._SkillTrigger.DelSkill(140053007);
    }
}

public class BuffStateSacrifice : BuffGlobalState
{
    private int _destTargetUid;
    private bool _isStartTrace;
    /// <summary>
    /// Delay before searching for a destination; once it passes, Execute runs the search once,
    /// guarded by _isStartTrace.
    /// </summary>
    private float _delayTime = 0.1f;
    public BuffStateSacrifice(int buffId)
        : base(buffId)
    {
        this._stateType = (int)BuffStateType.Sacrifice;
    }

    /// <summary>
    /// Takes the first combat actor whose config id is in the fixed list below. If none matches,
    /// _destTargetUid stays 0 and Execute marks this actor dead in the same call.
    /// </summary>
    private void setTraceDestTarget()
    {
        _isStartTrace = true;

        foreach (KeyValuePair<int, ActorData> p in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if ((p.Value._OriginDatas._ConfigId == 100000020) ||
                (p.Value._OriginDatas._ConfigId == 100001020) ||
                (p.Value._OriginDatas._ConfigId == 100002020) ||
                (p.Value._OriginDatas._ConfigId == 100000205) ||
                (p.Value._OriginDatas._ConfigId == 100000215) ||
                (p.Value._OriginDatas._ConfigId == 100000225))
            {
                _destTargetUid = p.Key;
                break;
            }
        }

        if (_destTargetUid == 0)
        {
            return;
        }

        // Sends a trace action toward an attack slot of the target, with OnActionFinished as the
        // completion callback.
        int slotIndex = PreDecitionLogic.FindAttackSlot(this.Actor.UID, _destTargetUid);
        CombatEventData trackData = new CombatEventData(_destTargetUid, slotIndex);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Trace_Target, this.Actor.UID, trackData, OnActionFinished);
    }

    /// <summary>
    /// Only switches the current state; the trace starts later from Execute, after _delayTime runs
    /// out.
    /// </summary>
    public override void Enter()
    {
        this.Actor.StateMachine.ChangeState(new MonsterWhite());
    }

    public override void Execute()
    {
        _delayTime -= Time.deltaTime;
        if (_delayTime <= 0 && !_isStartTrace)
        {
            setTraceDestTarget();
        }

        if (_isStartTrace)
        {
            // While tracing, a missing or dead target flags this actor dead on every Update.
            if (_destTargetUid == 0 || !ActorUtility.IsActorAlive(_destTargetUid))
            {
                this.Actor.IsMarkAsDead = true;
            }
        }
    }

    /// <summary>
    /// On arrival the actor is flagged dead and the target gets an HPPercent change of 5, sent with
    /// this actor's UID in the event data.
    /// </summary>
    public void OnActionFinished()
    {
        this.Actor.IsMarkAsDead = true;

        CombatEventData eventData = new CombatEventData(AllAttributeType.HPPercent, 5, this.Actor.UID, HitState.Normal);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, _destTargetUid, eventData);
    }
}

public class BuffStateKnightHonor : BuffGlobalState
{
    public BuffStateKnightHonor(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.HealingEffectBonus;
    }

    public override void Enter()
    {
    }

    /// <summary>
    /// Re-evaluated on every Update and on each Attacked call; the 1.0f factor makes the division
    /// floating point. For example, 250/1000 = 0.25 sets the flag once, while 300/1000 = 0.3
    /// removes it.
    /// </summary>
    public override void Execute()
    {
        ActorData targetActorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID];
        if (targetActorData._HP * 1.0f / targetActorData._MaxHP < 0.3f)
        {
            if (!targetActorData._State.IsState(ActorStateType.HealingEffectBonus))
            {
                targetActorData._State.AddState(ActorStateType.HealingEffectBonus);
            }
        }
        else
        {
            targetActorData._State.DeleteState(ActorStateType.HealingEffectBonus);
        }
    }

    /// <summary>
    /// Removes the flag whatever the HP, so it does not outlive the buff.
    /// </summary>
    public override void Exit()
    {
        ActorData targetActorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.UID];
        targetActorData._State.DeleteState(ActorStateType.HealingEffectBonus);
    }
}

public class BuffStateEagleArrow : BuffGlobalState
{
    /// <summary>
    /// Consecutive attacks on _targetUid; reset to 1 on a new target and to 0 after each third
    /// attack.
    /// </summary>
    int _sameTargetAttackCount;
    int _targetUid;

    public BuffStateEagleArrow(int buffId) : base(buffId)
    {
        this._stateType = (int)BuffStateType.EagleArrow;
    }

    public override void Enter()
    {
        this.IsAutoUpdate = false;
    }

    /// <summary>
    /// Returns true on every third consecutive attack on one target. Targets 7, 7, 7 give false,
    /// false, true, and 7, 7, 8, 8, 8 gives true only on the fifth call. Non-positive UIDs return
    /// false and leave the count unchanged.
    /// </summary>
    public bool AttackTarget(int targetUid)
    {
        if(targetUid <= 0)
        {
            return false;
        }
        
        if(this._targetUid == targetUid)
        {
            ++this._sameTargetAttackCount;
        }
        else
        {
            this._targetUid = targetUid;
            this._sameTargetAttackCount = 1;
        }

        if (this._sameTargetAttackCount >= 3)
        {
            this._sameTargetAttackCount = 0;
            return true;
        }

        return false;
    }

    public override void Execute()
    {
    }

    public override void Exit()
    {
    }
}
