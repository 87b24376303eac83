/*
 * Idle state for heroes: on entry an off-screen actor is sent back on screen, and each frame it
 * switches to RoleRefreshHatred whenever the inherited IsNeedRefreshHatred check says so.
 */
using log4net;


public class RoleIdle : ActorIdle
{
	
	public RoleIdle()
	{
	}

	public override void Enter()
	{
        base.Enter();
        if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
        {
            Actor.StateMachine.ChangeState(new RoleMoveBackToScreen());
        }       
	}

	public override void Execute()
	{
		//check enermy and switch state
		if (IsNeedRefreshHatred())
		{
			this.Actor.StateMachine.ChangeState(new RoleRefreshHatred());
		}
	}
}
