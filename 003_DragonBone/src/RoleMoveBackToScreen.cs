/*
 * Walks a hero back into view. Enter clears its attack target and moves it to an edge position
 * from PreDecitionLogic. Every half second Execute repeats that move while the actor is still off
 * screen, or returns it to idle once it is back.
 */
using UnityEngine;

public class RoleMoveBackToScreen : AIActorState
{
	public RoleMoveBackToScreen()
	{
	}

    private float interval = 0.5f;
    
    public override void Enter()
	{
		this.Actor.ResetAttackTarget();
		Singleton<AIMG>.Ins.SendActorMoveResponse(this.Actor.UID, PreDecitionLogic.FindInScreenEdgePosition(this.Actor.UID), null);
	}

    public override void Execute()
    {
        interval -= Time.deltaTime;
        if (interval <= 0)
        {
            interval = 0.5f;
			if (!PreDecitionLogic.IsActorInScreen(this.Actor.UID))
            {
				Singleton<AIMG>.Ins.SendActorMoveResponse(this.Actor.UID, PreDecitionLogic.FindInScreenEdgePosition(this.Actor.UID), null);
            }
			else { this.Actor.StateMachine.ChangeState(new RoleIdle()); }
        }
    }

	public override void Exit()
	{
	}
}
