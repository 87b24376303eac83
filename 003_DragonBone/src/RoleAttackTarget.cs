/*
 * Runs a hero's attack state each frame and decides when to leave it. An actor that has left the
 * screen is sent back on screen. Two specific AI configs end the attack after AttackLastTime. The
 * hero returns to idle when its target is zero, gone from combat data or dead. Every half second
 * the animator is checked, and two idle-animation checks in a row switch to RoleRefreshHatred.
 */
using log4net;
using System;
using UnityEngine;

public class RoleAttackTarget : AIActorState
{
    private float TargetRefreshTime = 0.5f;

    /// <summary>
    /// Counts consecutive half-second checks that found an idle animation; any other animation
    /// resets it, so about a second of idling triggers a retarget.
    /// </summary>
    private int IdleCount = 0;

	public RoleAttackTarget()
	{

    }
	public float AttackLastTime;

    public override void Enter()
    {
    }

    public override void Execute()
    {
		if (!PreDecitionLogic.IsActorInScreen(this.Actor.UID))
		{
			RoleMoveBackToScreen moveScreen = new RoleMoveBackToScreen();
            this.Actor.StateMachine.ChangeState(moveScreen);
		}
        if (this.Actor.AIConfigID == 150001004 || this.Actor.AIConfigID == 150001006)
        {
            // With the 4 seconds AIRole sets, these configs go to a 1 second idle after 4 seconds
            // of attacking.
            AttackLastTime -= Time.deltaTime;
            if (AttackLastTime <= 0)
            {
                RoleIdle roleIdle = new RoleIdle();
                roleIdle.IdleDuration = 1.0f;
                this.Actor.StateMachine.ChangeState(roleIdle);
            }

        }
		//check attack target is dead or not
		if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(this.Actor.AttackTargetUID) || this.Actor.AttackTargetUID == 0)
		{
			this.Actor.StateMachine.ChangeState(new RoleIdle());
            return;
		}

        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.AttackTargetUID]._State.IsState(ActorStateType.Dead))
        {
            this.Actor.StateMachine.ChangeState(new RoleIdle());
            return;
        }

        this.TargetRefreshTime -= Time.deltaTime;

        // Without an animator, no idle check runs and the timer keeps falling below zero.
        if (this.TargetRefreshTime <= 0.0f && this.Actor.ActorAnimator != null)
        {
            this.TargetRefreshTime = 0.5f;

            if (this.Actor.ActorAnimator.currentAnimName.Contains("idle"))
                ++IdleCount;
            else
                IdleCount = 0;
            if (IdleCount >= 2)
            {
                this.Actor.StateMachine.ChangeState(new RoleRefreshHatred());
                return;
            }
        }
    }

    public override void Exit()
	{
	}
}
