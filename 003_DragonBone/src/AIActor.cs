/// <summary>
/// Gives one combat actor, found by its UID, an AI layer. The constructor reads the actor's combat
/// data and resolves its AI config through the common actor table. It then builds a state machine
/// owned by this actor and finds its DBAnimator before calling the virtual initCurrentState and
/// initGlobalStates hooks. Attacked, TakingDamage and BeSelected each look up a held buff state by
/// its type number and cast it to its concrete class before calling it. Update drives the state
/// machine once per call.
/// </summary>
public class AIActor
{
    public int UID;
    public int AIConfigID;
    public MonsterAiConfig AIConfigData;
    public ActorData ActorInfor;
    public bool IsAlive;
    /// <summary>
    /// 0 means no target; HasAttackTarget resets it to 0 when the target has left combat data or is
    /// dead.
    /// </summary>
    public int AttackTargetUID;
    public int AttackTargetUIDPrev;
    public AIActorStateMachine StateMachine;

    public bool IsHero;
    public bool IsEnable;

    /// <summary>
    /// Set to true by the petrification, dying and sacrifice buffs, and set back to false when a
    /// dying actor is healed.
    /// </summary>
    public bool IsMarkAsDead;
	public DBAnimator ActorAnimator;

    public AIActor(int uid, bool isEnable)
    {
        UID = uid;
        IsAlive = true;
        IsMarkAsDead = false;
		// The combat data for this UID must exist before construction; this lookup has no
		// fallback.
		ActorInfor = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        int tbID = ActorInfor._OriginDatas._ConfigId;
        // Two lookups: the actor's config id keys the common table, and that entry's AiID then
        // keys the monster AI table.
        AIConfigID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(tbID).AiID;
        AIConfigData = Singleton<ConfigMG>.Ins.m_MonsterAiTable.GetConfigByKey(AIConfigID);
        IsEnable = true;

        // Created before the hooks below because initGlobalStates adds states to it, and every
        // added state gets this actor as its Actor.
        StateMachine = new AIActorStateMachine(this);

		// Needs the actor's scene instance to have a child named Animator with a DBAnimator
		// component.
		ActorAnimator = CombatSystem.Ins.getInstanceFromUid (this.UID).transform.FindChild ("Animator").GetComponent<DBAnimator> ();

        initCurrentState(isEnable);
        initGlobalStates();
    }

    /// <summary>
    /// 设置角色启动初始状态
    /// </summary>
    public virtual void initCurrentState(bool isEnable)
    {

    }

    /// <summary>
    /// 添加全局状态机
    /// </summary>
    public virtual void initGlobalStates()
    {
        // Each global state is added only when its config field asks for it; Scaler must equal 2
        // exactly for the counter.
        if (AIConfigData.Scaler == 2)
        {
            this.StateMachine.AddGlobalState(new MonsterGlobalCounter());
        }

        if (AIConfigData.Condition != string.Empty)
        {
            this.StateMachine.AddGlobalState(new MonsterGlobalPropertyWatch());
        }

        if (AIConfigData.SkillRule > 0)
        {
            MonsterGlobalSkillCD skillCDGlobal = new MonsterGlobalSkillCD();
            this.StateMachine.AddGlobalState(skillCDGlobal);
        }

        // The dialogue table is read only when DialogueID is positive, since && stops early; the
        // born-dialog state also needs a non-empty born entry.
        if (AIConfigData.DialogueID > 0 && Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(AIConfigData.DialogueID).born != string.Empty)
        {
            this.StateMachine.AddGlobalState(new MonsterGlobalBornDialog());
        }
    }

    public virtual void EnableAI(bool isEnable)
    {
        if (IsEnable == isEnable)
        {
            return;
        }

        IsEnable = isEnable;
    }

    public virtual void Attacking(int targetUid)
    {

    }

    public virtual void SetAttackTarget(int targetUid, bool IsPlayerControll = false)
    {

    }

    public virtual void Attacked(int attackerUId, float dammage)
    {
        // Any positive amount while a Dying buff is held calls OnHealed, which clears the death
        // mark and asks logic to stop that buff.
        if (dammage > 0 && StateMachine.CheckHasBuffByType((int)BuffStateType.Dying) != null)
        {
            BuffGlobalDying stateDying = (BuffGlobalDying)this.StateMachine.CheckHasBuffByType((int)BuffStateType.Dying);
            stateDying.OnHealed();
        }

        if (StateMachine.CheckHasBuffByType((int)BuffStateType.HealingEffectBonus) != null)
        {
            BuffStateKnightHonor stateHonor = (BuffStateKnightHonor)this.StateMachine.CheckHasBuffByType((int)BuffStateType.HealingEffectBonus);
            stateHonor.Execute();
        }

        if (!PreDecitionLogic.CanRefreshHatred(UID))
        {
            return;
        }
        
    }

    /// <summary>
    /// 角色对造成了伤害。怪物需要响应此消息
    /// </summary>
    /// <param name="fromeUID"></param>
    public virtual void TakingDamage(int fromeUID)
    {
        // Each call spends one charge of a held DamageOffset buff; with its three charges, the
        // third call makes the buff stop itself.
        if (StateMachine.CheckHasBuffByType((int)BuffStateType.DamageOffset) != null)
        {
            BuffGlobalDamageOffset stateOffset = (BuffGlobalDamageOffset)this.StateMachine.CheckHasBuffByType((int)BuffStateType.DamageOffset);
            stateOffset.DamageOffsetCount();
        }
    }

    public virtual void BeBuffed(int fromId, BuffStateType buffType, int buffId)
    {
        // Unknown buff types come back null after a warning and are dropped; a known type replaces
        // any buff already stored under the same id.
        BuffGlobalState buffState = CreateBuffState(buffType, buffId, fromId);
        if (buffState == null)
        {
            return;
        }

        this.StateMachine.AddBuffState(buffState);
    }

    public virtual void Debuff(int buffId)
    {
        this.StateMachine.RemoveBuffState(buffId);
    }

    public virtual void BeSelected()
    {
        // Each selection counts down the petrification's taps; the fifteenth tap ends it.
        if (StateMachine.CheckHasBuffByType((int)BuffStateType.Petrification) != null)
        {
            BuffGlobalPetrification statePetrification = (BuffGlobalPetrification)this.StateMachine.CheckHasBuffByType((int)BuffStateType.Petrification);
            statePetrification.OnTap();
        }
    }

    public virtual void OnActorDead(int deadUID)
    {
        if (deadUID == this.AttackTargetUID)
        {
            this.AttackTargetDead();
        }

        return;
    }

    public virtual void AttackTargetDead()
    {
        this.ResetAttackTarget();
    }

    public virtual void SelfDead()
    {

    }

    public virtual void CastSkillToTarget(int skillId, int targetId)
    {
        Singleton<AIMG>.Ins.SendSkillCastResponse(this.UID, targetId, skillId);
        return ;
    }

    public void Update()
    {
        //需要执行容器内全局行为
        this.StateMachine.Update();
    }

    /// <summary>
    /// Has a side effect: for example, if target 42 is missing from combat data or is in the Dead
    /// state, AttackTargetUID becomes 0 and the result is false.
    /// </summary>
    public bool HasAttackTarget()
    {
        if (AttackTargetUID != 0)
        {
            if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(AttackTargetUID))
            {
                AttackTargetUID = 0;
            }
            else if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[AttackTargetUID]._State.IsState(ActorStateType.Dead))
            {
                AttackTargetUID = 0;
            }
        }

        return !(AttackTargetUID == 0);
    }

    public void ResetAttackTarget()
    {
        AttackTargetUID = 0;
    }

    /// <summary>
    /// Builds a state for the buff type and passes it the buff id; only Taunt also gets the source
    /// UID as its forced target. Unlisted types log a warning and yield null.
    /// </summary>
    public BuffGlobalState CreateBuffState(BuffStateType buffType, int buffId, int fromId)
    {
        BuffGlobalState buffState = null;
        switch (buffType)
        {
            case BuffStateType.Prison:
                buffState = new BuffGlobalPrisoned(buffId);
                break;

            case BuffStateType.Terror:
                buffState = new BuffGlobalTerrored(buffId);
                break;

            case BuffStateType.Invincible:
                buffState = new BuffGlobalInvincible(buffId);
                break;

            case BuffStateType.Stun:
                buffState = new BuffGlobalStun(buffId);
                break;

            case BuffStateType.Taunt:
                buffState = new BuffGlobalTaunted(buffId);
                ((BuffGlobalTaunted)buffState).TargetId = fromId;
                break;

            case BuffStateType.Petrification:
                buffState = new BuffGlobalPetrification(buffId);
                break;

            case BuffStateType.Sacrifice:
                buffState = new BuffStateSacrifice(buffId);
                break;
                
            case BuffStateType.Dying:
                buffState = new BuffGlobalDying(buffId);
                break;

            case BuffStateType.DamageOffset:
                buffState = new BuffGlobalDamageOffset(buffId);
                break;
                
            case BuffStateType.HealingEffectBonus:
                buffState = new BuffStateKnightHonor(buffId);
                break;

            case BuffStateType.EagleArrow:
                buffState = new BuffStateEagleArrow(buffId);
                break;

            default:
                UnityEngine.Debug.LogWarning("buff type not defined: " + buffType.ToString());
                break;
        }

        return buffState;
    }
}
