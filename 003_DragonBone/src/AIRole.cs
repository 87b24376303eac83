/*
 * Drives a hero actor's AI by choosing which state its StateMachine runs. When enabled the hero
 * idles, and when disabled it sits in the inert RoleWhite state. A target switches it to attacking
 * and chasing, and a client move request switches it to tracing or moving. Two global states run
 * beside the current state: a public skill cooldown and skill auto-cast. Being hit, losing a
 * target or a reset all lead back through SetAttackTarget or RoleIdle.
 */
using log4net;
using UnityEngine;

public class AIRole : AIActor
{
	public float FightBackCD = 0;
	/// <summary>
	/// Read by RoleRefreshHatred; when false, that state finds no enemy unless the actor uses one
	/// of its heal-target configs.
	/// </summary>
	public bool IsEnableAutoSeekEnemy = true;

	public AIRole(int uid, bool isenable):
		base(uid, isenable)
	{ 
		this.IsHero = true;
    }
	
    public override void initCurrentState(bool isEnable)
	{
		EnableAI(isEnable);
	}
	
	public override void initGlobalStates()
	{
		base.initGlobalStates();

        RoleGlobalPublicSkillCD roleGlobalPublicSkillCD = new RoleGlobalPublicSkillCD();
        // Replaces the value the constructor read from the PublicCD setting; Enter later widens it
        // to a random 6 to 10 seconds.
        roleGlobalPublicSkillCD.PublicCDDuration = 6f;
        this.StateMachine.AddGlobalState(roleGlobalPublicSkillCD);
        this.StateMachine.AddGlobalState( new RoleGlobalSkillAutoCast());
	}
	
	public override void EnableAI(bool isEnable)
	{
		base.EnableAI(isEnable);
		if (isEnable)
		{
			this.StateMachine.ChangeState(new RoleIdle());
		}
		else
		{
			this.StateMachine.ChangeState(new RoleWhite());
		}
	}
	
	public override void SetAttackTarget(int targetUid, bool IsPlayerControll = false)
	{
		// A disabled role is parked in RoleWhite instead of attacking, whatever target is passed.
		if (this.IsEnable == false)
		{
			this.StateMachine.ChangeState(new RoleWhite());
            return;
		}

        // A target UID of zero or less, or an actor that may not attack, falls back to idle
        // without touching AttackTargetUID.
        if (!PreDecitionLogic.CanAttack(UID) || targetUid <= 0)
		{
            this.StateMachine.ChangeState(new RoleIdle());
            return;
		}
        this.AttackTargetUID = targetUid;

        RoleAttackTarget attackAction = new RoleAttackTarget();
		// Only counted down by RoleAttackTarget for two specific AI config IDs.
		attackAction.AttackLastTime = 4.0f;
        this.StateMachine.ChangeState(attackAction);

        // Melee actors are sent a chase response; ranged actors get an attack response instead.
        if (!PreDecitionLogic.IsRangedAttacker(this.ActorInfor._Uid))
        {
			Singleton<AIMG>.Ins.SendActorChaseResponse(this.ActorInfor._Uid, targetUid);
        }
        else { 
			Singleton<AIMG>.Ins.SendActorAttackResponse(this.ActorInfor._Uid, targetUid);
        }
	}
    public override void Attacked(int attackerUId, float dammage)
	{
		base.Attacked(attackerUId, dammage);
		// Hits from teammates, from the current target, or when Counter is 1 are ignored; only an
		// idle role with no target fights back.
		if (ActorUtility.IsSameTeamActor(this.UID, attackerUId) != 0)
		{
			return;
		}
		if (this.AttackTargetUID == attackerUId)
        {
			return;
        }
		if (this.AIConfigData.Counter == 1)
		{
			return;
		}
		if (this.StateMachine.IsInState(new RoleIdle()) && !this.HasAttackTarget())
        {
			SetAttackTarget(attackerUId);
        }
	}
	
	public override void AttackTargetDead()
	{
		base.AttackTargetDead();
        if (this.IsEnable == false) { return; }
		
		RoleIdle roleIdle = new RoleIdle();
		this.StateMachine.ChangeState(roleIdle);
	}
	public void MoveRequestFromClient(int targetUID, Vector3 targetPos, int attackSlot)
	{
		if (PreDecitionLogic.CanMove(UID) && PreDecitionLogic.CanControl(UID))
        {
			if (targetUID != 0)
			{
                AttackTargetUID = targetUID;
                StateMachine.ChangeState(new RoleTraceTarget());
			}
			else
			{
				RoleMoveToPosition move = new RoleMoveToPosition();
                move.DestPos = targetPos;
                StateMachine.ChangeState(move);
			}
        }
    }

	public void ResetRoleAI()
	{
		this.ResetAttackTarget();
		// A disabled role stays in RoleWhite; any other state is replaced by idle once the target
		// is cleared.
		if (!StateMachine.IsInState(new RoleWhite()))
			StateMachine.ChangeState(new RoleIdle());
	}
}	
