/*
 * Keeps three kinds of state for one AIActor: one current state with the previous one remembered,
 * a list of global states, and buff states keyed by buff id. Update runs global states from last
 * to first, then every buff over a snapshot of its keys, then the current state. IsAutoUpdate is
 * checked only for global and current states. Every add path sets Actor before calling Enter.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIActorStateMachine
{
    private AIActor _owner
    {
        get;
        set;
    }

    public AIActorState CurrentState
    {
        get;
        set;
    }

    public AIActorState PreviousState
    {
        get;
        set;
    }

    private List<AIActorState> _globalStates = new List<AIActorState>();

    private Dictionary<int, BuffGlobalState> _buffStates = new Dictionary<int, BuffGlobalState>();

    public AIActorStateMachine(AIActor actor)
    {
        this._owner = actor;
    }

    public void Update()
    {
        // Counting down lets an Execute remove its own entry without the next entry being skipped.
        for (int i = _globalStates.Count - 1; i >= 0; i--)
        {
            if (_globalStates[i].IsAutoUpdate)
            {
                _globalStates[i].Execute();
            }
        }

        // Iterates over a snapshot of the keys, because a buff Execute can add or remove buffs and
        // change the dictionary. A key removed this frame is skipped below.
        List<int> keyList = new List<int>(_buffStates.Keys);
        foreach (var key in keyList)
        {
            BuffGlobalState buff;
            if (_buffStates.TryGetValue(key, out buff))
            {
                buff.Execute();
            }
        }

        if (CurrentState != null && CurrentState.IsAutoUpdate)
        {
            CurrentState.Execute();
        }
    }

    /// <summary>
    /// newState must not be null. The old state exits before the new one is assigned, and it is
    /// kept as PreviousState even when it was null.
    /// </summary>
    public void ChangeState(AIActorState newState)
    {
        PreviousState = CurrentState;

        if (CurrentState != null)
        {
            CurrentState.Exit();
        }

        CurrentState = newState;
        CurrentState.Actor = _owner;
        CurrentState.Enter();
    }

    /// <summary>
    /// Re-enters the remembered instance itself; afterwards PreviousState holds the state just
    /// left.
    /// </summary>
    public void RevertToPreviousState()
    {
        ChangeState(PreviousState);
    }

    /// <summary>
    /// Exact runtime types are compared, so a subclass does not match its base; CurrentState must
    /// not be null.
    /// </summary>
    public bool IsInState(AIActorState state)
    {
        return state.GetType().Equals(CurrentState.GetType());
    }

    /// <summary>
    /// Duplicates of one type are allowed, and each of them runs.
    /// </summary>
    public void AddGlobalState(AIActorState globaState)
    {
        globaState.Actor = _owner;
        _globalStates.Add(globaState);
        globaState.Enter();
    }

    /// <summary>
    /// Removes the given instance if it is registered; otherwise removes the first state of the same
    /// type. One call removes at most one state.
    /// </summary>
    public void RemoveGlobalState(AIActorState globaState)
    {
        if (_globalStates.Contains(globaState))
        {
            globaState.Exit();
            _globalStates.Remove(globaState);
            return;
        }

        int index = -1;
        for (int i = 0; i < _globalStates.Count; i++)
        {
            if (_globalStates[i].GetType().Equals(globaState.GetType()))
            {
                index = i;
                break;
            }
        }

        if (index != -1)
        {
            _globalStates[index].Exit();
            _globalStates.RemoveAt(index);
        }
    }

    public AIActorState CheckHasGlobalState(AIActorState state)
    {
        foreach (AIActorState savedState in _globalStates)
        {
            if (state.GetType().Equals(savedState.GetType()))
            {
                return savedState;
            }
        }

        return null;
    }

    /// <summary>
    /// An id already present is overwritten without calling Exit on the old buff; the new buff then
    /// enters.
    /// </summary>
    public void AddBuffState(BuffGlobalState newState)
    {
        newState.Actor = _owner;
        _buffStates[newState.GetBuffId()] = newState;
        newState.Enter();
    }

    /// <summary>
    /// Unknown ids are ignored; Exit runs while the buff is still stored, so lookups made inside
    /// Exit still find it.
    /// </summary>
    public void RemoveBuffState(int buffId)
    {
        if (_buffStates.ContainsKey(buffId))
        {
            _buffStates[buffId].Exit();
            _buffStates.Remove(buffId);
        }
    }

    public BuffGlobalState CheckHasBuffById(int buffId)
    {
        if (_buffStates.ContainsKey(buffId))
        {
            return _buffStates[buffId];
        }
        else
        {
            return null;
        }

    }

    /// <summary>
    /// Returns the first match met while enumerating, or null; stored type numbers are compared,
    /// not classes.
    /// </summary>
    public BuffGlobalState CheckHasBuffByType(int buffType)
    {
        foreach (KeyValuePair<int, BuffGlobalState> pair in _buffStates)
        {
            if (pair.Value.GetBuffType() == buffType)
            {
                return pair.Value;
            }
        }

        return null;
    }
}
