/*
 * AIMonster is the AI for monsters and scene-buff actors; enabling it puts the actor in an idle
 * state and disabling it puts it in an inactive state. When it takes a target, it enters the
 * attack state and sends an attack if it is a ranged attacker, and otherwise enters a chase state
 * and sends a chase through AIMG. Each hit from another team adds the attacker's configured hatred
 * weight, and reaching the configured threshold retargets the attacker. That retarget also starts
 * a fight-back cooldown, during which no hatred builds. Attacking, being attacked and casting also
 * run a MonsterGlobalCounter global state when its counter type, and for casts its skill id,
 * match.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIMonster : AIActor
{
    public string CounterType;
    public string CurrentState;
    public bool IsFightBack;
    /// <summary>
    /// Seconds of fight-back cooldown left; MonsterGlobalFightBackCD sets and counts down this
    /// value.
    /// </summary>
    public float FightBackCD;
    public bool IsHasCounter;
    /// <summary>
    /// Hatred accumulated per attacker uid; it is cleared on each retarget and when the threshold
    /// is reached.
    /// </summary>
    public Dictionary<int, int> HatredDict = new Dictionary<int, int>();

    public AIMonster(int uid, bool isEnable) : base(uid, isEnable)
    {
        IsHero = false;
    }

    public override void initCurrentState(bool isEnable)
    {
        EnableAI(isEnable);
        
    }

    /// <summary>
    /// Enabling enters MonsterIdle; disabling enters MonsterWhite, whose Enter sends a
    /// stop-all-actions event.
    /// </summary>
    public override void EnableAI(bool isEnable)
    {
        base.EnableAI(isEnable);
        if (isEnable)
        {
            StateMachine.ChangeState(new MonsterIdle());
        }
        else
        {
            StateMachine.ChangeState(new MonsterWhite());
        }
    }

    public override void Attacking(int targetUid)
    {
        // The counter check runs before the early return, so it fires even when the target is
        // unchanged.
        updateGlobalCounterState(AICounterType.Attacking);

        if (AttackTargetUID == targetUid)
        {
            return;
        }
        AttackTargetUID = targetUid;
        // A target equal to the monster's own uid drops it back to idle.
        if (UID == AttackTargetUID)
        {
            StateMachine.ChangeState(new MonsterIdle());
        }
        else
        {
            if (!StateMachine.IsInState(new MonsterAttackTarget()))
            {
                StateMachine.ChangeState(new MonsterAttackTarget());
            }
        }
    }

    /// <summary>
    /// A disabled AI goes to MonsterWhite. If the monster cannot attack or targetUid is 0 or less,
    /// it goes to MonsterIdle. On a real target change, any MonsterGlobalAttackStartEnd state is
    /// removed first and re-added after the new state is set. Hatred is cleared at the end.
    /// </summary>
    public override void SetAttackTarget(int targetUid, bool IsPlayerControll = false)
    {
        if (IsEnable == false)
        {
            StateMachine.ChangeState(new MonsterWhite());
            return;
        }

        if (PreDecitionLogic.CanAttack(UID) == false || targetUid <= 0)
        {
            StateMachine.ChangeState(new MonsterIdle());
            return;
        }
        if (targetUid != AttackTargetUID)
        {
            AIActorState state = StateMachine.CheckHasGlobalState(new MonsterGlobalAttackStartEnd());
            if (state != null)
            {
                StateMachine.RemoveGlobalState(state);
            }
        }

        // The previous target is captured here so the check below can tell whether the target
        // actually changed.
        AttackTargetUIDPrev = AttackTargetUID;
        AttackTargetUID = targetUid;

        if (PreDecitionLogic.IsRangedAttacker(this.ActorInfor._Uid))
        {
            StateMachine.ChangeState(new MonsterAttackTarget());
            Singleton<AIMG>.Ins.SendActorAttackResponse(this.ActorInfor._Uid, targetUid);
        }
        else
        {
            StateMachine.ChangeState(new MonsterTraceTarget());
            Singleton<AIMG>.Ins.SendActorChaseResponse(this.ActorInfor._Uid, targetUid);
        }

        if (AttackTargetUIDPrev != AttackTargetUID)
        {
            StateMachine.AddGlobalState(new MonsterGlobalAttackStartEnd());
        }

        ResetCounterattackData();
    }

    public override void Attacked(int attackerUId, float dammage)
    {
        base.Attacked(attackerUId, dammage);
        // When IsSameTeamActor returns non-zero, the hit adds no hatred and triggers no counter.
        if (ActorUtility.IsSameTeamActor(UID, attackerUId) != 0)
        {
            return;
        }
        updateCounterattackHatred(attackerUId);
        updateGlobalCounterState(AICounterType.Attacked);
    }

    public override void BeBuffed(int fromId, BuffStateType buffType, int buffId)
    {
        base.BeBuffed(fromId, buffType, buffId);
    }

    public override void OnActorDead(int deadUID)
    {
        base.OnActorDead(deadUID);
    }

    /// <summary>
    /// While enabled, losing the target sends the monster to MonsterRefreshHatred to pick a new
    /// one.
    /// </summary>
    public override void AttackTargetDead()
    {
        base.AttackTargetDead();
        if (IsEnable == false)
        {
            return;
        }

        MonsterRefreshHatred newRefreshState = new MonsterRefreshHatred();
        StateMachine.ChangeState(newRefreshState);
    }

    /// <summary>
    /// Does not call the base method; entering MonsterDead is what clears IsAlive.
    /// </summary>
    public override void SelfDead()
    {
        MonsterDead deadState = new MonsterDead();
        StateMachine.ChangeState(deadState);
    }

    public override void CastSkillToTarget(int skillId, int targetId)
    {
        base.CastSkillToTarget(skillId, targetId);
        updateGlobalCounterState(AICounterType.CastSkill, skillId);
    }

    public void MoveToPosition(Vector3 destPos)
    {
        MonsterMoveToPosition moveToState = new MonsterMoveToPosition();
        moveToState.DestPos = destPos;
        StateMachine.ChangeState(moveToState);
    }


    public void ResetCounterattackData()
    {
        HatredDict.Clear();
    }


    /// <summary>
    /// A Counter value of 1 turns hatred off. For example, with weight 30 and threshold 100, hits
    /// bring hatred to 30, 60, 90 and then 120. On the fourth hit the monster retargets the
    /// attacker, starts the cooldown and clears all hatred. While the cooldown exists, hits are
    /// ignored.
    /// </summary>
    private void updateCounterattackHatred(int attackerUId)
    {
        if (AIConfigData.Counter == 1)
        {
            return;
        }

        int configId = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[attackerUId]._OriginDatas._ConfigId;
        int hatredPoints = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(configId).HatredWeight;
        int thresholds = AIConfigData.HatredPoints;

        if (StateMachine.CheckHasGlobalState(new MonsterGlobalFightBackCD()) != null)
        {
            return;
        }

        if (HatredDict.ContainsKey(attackerUId))
        {
            int tempHatredPoints = HatredDict[attackerUId];
            HatredDict[attackerUId] = tempHatredPoints + hatredPoints;
        }
        else
        {
            HatredDict.Add(attackerUId, hatredPoints);
        }

        if (HatredDict[attackerUId] >= thresholds)
        {
            if (AttackTargetUID != attackerUId)
            {
                SetAttackTarget(attackerUId);
            }

            StateMachine.AddGlobalState(new MonsterGlobalFightBackCD());
            ResetCounterattackData();
        }
    }

    /// <summary>
    /// Runs the counter state's Execute only if the monster has one whose type matches. For
    /// CastSkill, additiaonalData must be a boxed int skill id equal to the counter's
    /// SkillConfigId.
    /// </summary>
    private void updateGlobalCounterState(AICounterType counterType, object additiaonalData = null)
    {
        MonsterGlobalCounter counter = StateMachine.CheckHasGlobalState(new MonsterGlobalCounter()) as MonsterGlobalCounter;
        if (counter == null)
        {
            return;
        }

        if (counter.CounterType != counterType)
        {
            return;
        }

        if (counterType == AICounterType.CastSkill)
        {
            int skillConfigId = (int)additiaonalData;
            if (counter.SkillConfigId != skillConfigId)
            {
                return;
            }
        }

        counter.Execute();

    }

}
