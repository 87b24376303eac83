/*
 * Inert state for a disabled hero: Enter clears the attack target and starts a 0.1 second delay,
 * after which Execute sets _isStoppedAllAction and does nothing further.
 */
using log4net;
using UnityEngine;


public class RoleWhite : AIActorState
{
	private float _delay;

    private bool _isStoppedAllAction;

	public RoleWhite()
	{
	}

    public override void Enter()
    {
        _delay = 0.1f;
        _isStoppedAllAction = false;
        this.Actor.ResetAttackTarget();
    }

	public override void Execute()
	{
		if (_isStoppedAllAction)
        {
            return;
        }
        _delay -= Time.deltaTime;
        if (_delay <= 0f)
        {
            _isStoppedAllAction = true;
        }
	}

	public override void Exit()
	{
	}
}
