/*
 * Defines the contract every AI and buff state follows. The state machine sets Actor and then
 * calls Enter, calls Execute on updates, and calls Exit when ChangeState replaces the state or a
 * remove call drops it. ActorIdle adds a polled countdown.
 */
using UnityEngine;

public abstract class AIActorState
{
    public AIActor Actor
    {
        get;
        set;
    }

    public bool IsAutoUpdate = true;

    protected AIActorState() { }

    public abstract void Enter();
    public abstract void Execute();
    public abstract void Exit();
}

public class ActorIdle : AIActorState
{
    private float IdleDurationCount;
    public float IdleDuration = 0.1f;
    public ActorIdle() { }

    public override void Enter()
    {
        IdleDurationCount = IdleDuration;
    }

    public override void Execute() { }

    public bool IsNeedRefreshHatred()
    {
        IdleDurationCount -= Time.deltaTime;

        if (IdleDurationCount <= 0)
        {
            // When the timer runs out but hatred refresh is blocked or the AI is disabled, the
            // timer restarts at IdleDuration.
            if (PreDecitionLogic.CanRefreshHatred(this.Actor.UID) && this.Actor.IsEnable)
            {
                return true;
            }
            else
            {
                IdleDurationCount = IdleDuration;
            }
        }

        return false;
    }

    public override void Exit() { }
}
