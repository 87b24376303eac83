
/// <summary>
/// Holds a hero on its traced target after a client move request names one. Each frame an
/// off-screen actor is sent back on screen, and the hero returns to idle when the target UID is 0,
/// missing from combat data, or dead.
/// </summary>
public class RoleTraceTarget : AIActorState
{

	public RoleTraceTarget()
	{
	}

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

		if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(this.Actor.AttackTargetUID) || this.Actor.AttackTargetUID == 0)
		{
			this.Actor.StateMachine.ChangeState(new RoleIdle());
			return;
		}

		if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[this.Actor.AttackTargetUID]._State.IsState(ActorStateType.Dead))
		{
			this.Actor.StateMachine.ChangeState(new RoleIdle());
		}
	}

	public override void Exit()
	{
	}
}
