/*
 * These are the monster AI states run by each actor's state machine; Enter runs on a state change,
 * and Execute is written as a per-frame tick that uses Time.deltaTime. Idle asks the base class
 * whether hatred needs refreshing and then switches to MonsterRefreshHatred, which may ask a Lua
 * function from the config table for a new target. Chase and attack states fall back to moving on
 * screen or refreshing hatred when the monster is off screen or its target is dead. The fight-back
 * cooldown is a global state that removes itself once its timer reaches zero.
 */
using Cmd;
using UnityEngine;

public class MonsterRefreshHatred : AIActorState
{
    public override void Enter()
    {
        // A Hatred1 value of 0 means no Lua lookup; the monster is only pulled back when off
        // screen.
        int counterState = Actor.AIConfigData.Hatred1;
        if (counterState == 0)
        {
            if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
            {
                MonsterMoveBackToScreen moveBackToScreenState = new MonsterMoveBackToScreen();
                Actor.StateMachine.ChangeState(moveBackToScreenState);
            }
            return;
        }
        var luaTable = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(counterState);
        // The Lua function name joins LuaFile and LuaFunc with an underscore.
        string funcPath = luaTable.LuaFile + "_" + luaTable.LuaFunc;
        object[] retVal;
        bool callSucceeded;
        //如果5号参数没有在技能表中配置，则n/a
        if (Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(counterState).LuaParam == string.Empty)
        {
          retVal = CsLua.CallLuaFun(funcPath, out callSucceeded, this.Actor.UID);
        }
        else //如果5号参数配置不为空，则根据","分割，取出多参数
        {
            // Parameters are split on commas with empty entries dropped, then keyed from 1, so
            // "a,,b" becomes {1:"a", 2:"b"}.
            char[] charseparators = new char[] { ',' };
            string[] value = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(counterState).LuaParam.Split(charseparators, System.StringSplitOptions.RemoveEmptyEntries);
            System.Collections.Specialized.HybridDictionary dic = new System.Collections.Specialized.HybridDictionary();

            for (int i = 0; i < value.Length; i++)
            {
                dic.Add(i + 1, value[i]);
            }

            retVal = CsLua.CallLuaFun(funcPath, out callSucceeded, this.Actor.UID, dic);
        }
        #region 解决不存在仇恨值Bug
        // A null result, or a null first value, leaves the state as it is; Execute then moves the
        // monster to idle on its next tick.
        if (retVal == null)
        {
            return;
        }
        if (retVal[0] == null)
        {
            return;
        }
        // int.Parse throws if the Lua result is not an integer. A result of -1 sends the monster
        // to a screen-edge position, and when that move finishes MonsterMoveToPosition reports the
        // monster as dead.
        int targetId = int.Parse(retVal[0].ToString());
        if (targetId == -1)
        {
            Vector3 pos = PreDecitionLogic.FindScreenEdgePosition(Actor.UID);
            (Actor as AIMonster).MoveToPosition(pos);
        }
        else
        {
            // A target that is off screen is ignored.
            if (PreDecitionLogic.IsActorInScreen(targetId) == false)
            {
                return;
            }

            Actor.SetAttackTarget(targetId);

            (Actor as AIMonster).ResetCounterattackData();
            #endregion
        }
    }

    public override void Execute()
    {
        // The refresh is one-shot: unless Enter already switched state, the next tick returns the
        // monster to idle.
        Actor.StateMachine.ChangeState(new MonsterIdle());
    }

    public override void Exit()
    {
    }
}

public class MonsterIdle : ActorIdle
{
    public override void Execute()
    {
        if (IsNeedRefreshHatred())
        {
            Actor.StateMachine.ChangeState(new MonsterRefreshHatred());
            return;
        }
    }
}

public class MonsterWhite : AIActorState
{
    /// <summary>
    /// The inactive state stops all of the actor's actions when entered and does nothing per tick.
    /// </summary>
    public override void Enter()
    {
        Singleton<AIMG>.Ins.SendActorStopAllActionsResponse(Actor.UID);
    }

    public override void Execute()
    {
    }

    public override void Exit()
    {
    }
}

public class MonsterMoveToPosition : AIActorState
{
    public Vector3 DestPos { get; set; }
    public override void Enter()
    {
        // The attack target is cleared before moving, and OnActionFinished is passed as the
        // completion callback.
        Actor.ResetAttackTarget();
        Singleton<AIMG>.Ins.SendActorMoveResponse(Actor.UID, DestPos, OnActionFinished);
    }

    public override void Execute()
    {

    }

    public override void Exit()
    {
    }

    public void OnActionFinished()
    {
        // Arrival sends a die event for the monster with data 0.
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, Actor.UID, 0);
    }
}

public class MonsterMoveBackToScreen : AIActorState
{
    /// <summary>
    /// updateCount starts at 0, so the first Execute acts at once. After that, the move toward an
    /// in-screen edge position is re-sent once every updateInterval second until the monster is on
    /// screen, and then hatred is refreshed.
    /// </summary>
    private float updateCount = 0;      //计时器
    private float updateInterval = 1;
    public override void Enter()
    {
        Actor.ResetAttackTarget();
    }

    public override void Execute()
    {
        if (updateCount > 0)
        {
            updateCount -= Time.deltaTime;
            return;
        }
        updateCount = updateInterval;

        if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
        {
            Singleton<AIMG>.Ins.SendActorMoveResponse(Actor.UID, PreDecitionLogic.FindInScreenEdgePosition(Actor.UID));
        }
        else
        {
            Actor.StateMachine.ChangeState(new MonsterRefreshHatred());
        }
    }

    public override void Exit()
    {
    }
}

public class MonsterTraceTarget : AIActorState
{
    public override void Enter()
    {
    }

    public override void Execute()
    {
        // Without a target, the state waits. The off-screen check comes before the target-alive
        // check.
        if (!Actor.HasAttackTarget())
        {
            return;
        }
        if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
        {
            MonsterMoveBackToScreen counterState = new MonsterMoveBackToScreen();
            Actor.StateMachine.ChangeState(counterState);
            return;
        }
        if (!ActorUtility.IsActorAlive(Actor.AttackTargetUID))
        {
            MonsterRefreshHatred counterState = new MonsterRefreshHatred();
            Actor.StateMachine.ChangeState(counterState);
        }
    }

    public override void Exit()
    {
    }
}

public class MonsterAttackTarget : AIActorState
{
    public override void Enter()
    {
    }

    /// <summary>
    /// These counters belong to this state instance and restart whenever a new MonsterAttackTarget
    /// is entered.
    /// </summary>
    private int IdleCount = 0;
    private float TargetRefreshTime = 0.5f;

    public override void Execute()
    {
        if (!Actor.HasAttackTarget())
        {
            return;
        }
        if (!PreDecitionLogic.IsActorInScreen(Actor.UID))
        {
            MonsterMoveBackToScreen counterState = new MonsterMoveBackToScreen();
            Actor.StateMachine.ChangeState(counterState);
            return;
        }
        if (!ActorUtility.IsActorAlive(Actor.AttackTargetUID))
        {
            MonsterRefreshHatred counterState = new MonsterRefreshHatred();
            Actor.StateMachine.ChangeState(counterState);
            return;
        }
        // Every 0.5 seconds the animation name is sampled. Non-idle samples do not reset
        // IdleCount, so any two idle samples in this state force a refresh. For example, samples
        // that are idle at 0.5 s, attack at 1.0 s and idle at 1.5 s trigger a refresh at 1.5 s.
        TargetRefreshTime -= Time.deltaTime;
        if (TargetRefreshTime <= 0)
        {
            TargetRefreshTime = 0.5f;
            // 攻击时若目标一直处于待机动画，计数
            if (Actor.ActorAnimator.currentAnimName.Contains("idle"))
            {
                IdleCount++;
            }
            if (IdleCount >= 2)
            {
                // 重新计算仇恨值以选择目标
                Actor.StateMachine.ChangeState(new MonsterRefreshHatred());
                return;
            }
        }
    }

    public override void Exit()
    {
    }
}

public class MonsterDead : AIActorState
{
    public override void Enter()
    {
        // Marks the actor as not alive. When DialogueID is above 0 and its Die text is non-empty,
        // that text is shown through a UI event.
        Actor.IsAlive = false;
        if (Actor.AIConfigData.DialogueID > 0)
        {
            string str = Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(Actor.AIConfigData.DialogueID).Die;
            if (!string.IsNullOrEmpty(str))
            {
                CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Text, Actor.UID, str);
            }
        }
    }

    public override void Execute()
    {
    }

    public override void Exit()
    {
    }
}

public class MonsterGlobalFightBackCD : AIActorState
{
    /// <summary>
    /// Loads CounterCD on entry. Execute counts it down and removes this global state at 0 or
    /// below, and while it exists AIMonster ignores new hatred.
    /// </summary>
    public override void Enter()
    {
        (Actor as AIMonster).FightBackCD = Actor.AIConfigData.CounterCD;
    }

    public override void Execute()
    {
        (Actor as AIMonster).FightBackCD -= Time.deltaTime;
        if ((Actor as AIMonster).FightBackCD <= 0)
        {
            (Actor as AIMonster).StateMachine.RemoveGlobalState(this);
        }
    }

    public override void Exit()
    {
    }
}
