/*
 * Holds an actor's buffs keyed by buff id and enforces the state rules from the buff-state formula
 * table when a new buff is added. A new buff is refused if any current buff has a state listed in
 * its IgnoreState. Current buffs whose state is listed in its ReplaceState are stopped and
 * removed. A duplicate buff id is refused too.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActorBuffList
{
    public Dictionary<int, MonomerBuffNormal> _buffList = new Dictionary<int, MonomerBuffNormal>();

    public bool AddNewBuff(MonomerBuffNormal newBuff)
    {
        // IgnoreState and ReplaceState are comma-separated state ids; RemoveEmptyEntries drops
        // blanks, so "1,,3" yields 1 and 3.
        string[] separator = new string[] { "," };
        string[] ignoreStates = Singleton<ConfigMG>.Ins.m_BuffStateAddFormulaTable.GetConfigByKey(newBuff._BuffInfo._iValue).IgnoreState.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        foreach (var state in _buffList)
        {
            for (int i = 0; i < ignoreStates.Length; i++)
            {
                if (int.Parse(ignoreStates[i]) == state.Value._BuffInfo._iValue)
                {
                    return false;
                }
            }
        }

        string[] replaceStates = Singleton<ConfigMG>.Ins.m_BuffStateAddFormulaTable.GetConfigByKey(newBuff._BuffInfo._iValue).ReplaceState.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        // Keys are copied first, because StopBuff removes entries from the dictionary during the
        // loop.
        List<int> removeKey = new List<int>(_buffList.Keys);
        foreach (int key in removeKey)
        {
            for (int i = 0; i < replaceStates.Length; i++)
            {
                // An earlier state in replaceStates may already have removed this key.
                if (!_buffList.ContainsKey(key))
                    continue;
                if (int.Parse(replaceStates[i]) == _buffList[key]._BuffInfo._iValue)
                {
                    StopBuff(key);
                }
            }
        }

        // Replaced buffs are already stopped by this point, even if the new buff is then rejected
        // for a duplicate id.
        if (_buffList.ContainsKey(newBuff._BuffInfo._iBuffID))
        {
            Debug.LogWarning("Add buff to actor buff list failed due to duplicated buff id");
            return false;
        }
        _buffList.Add(newBuff._BuffInfo._iBuffID, newBuff);

        return true;
    }

    /// <summary>
    /// Unlike StopBuff, this removes the entry without calling the buff's own StopBuff.
    /// </summary>
    public void RemoveBuff(int buffId)
    {
        if (_buffList.ContainsKey(buffId))
        {
            _buffList.Remove(buffId);
        }
    }

    public void StopBuff(int buffId)
    {
        if (_buffList.ContainsKey(buffId))
        {
            _buffList[buffId].StopBuff();
            _buffList.Remove(buffId);
        }
    }

    public MonomerBuffNormal GetBuff(int buffId)
    {
        if (_buffList.ContainsKey(buffId))
        {
            return _buffList[buffId];
        }

        return null;
    }

    /// <summary>
    /// Matches the buff's state value against the enum's integer; an empty list means no buff has
    /// that state.
    /// </summary>
    public List<MonomerBuffNormal> GetBuffByType(BuffStateType type)
    {
        List<MonomerBuffNormal> list = new List<MonomerBuffNormal>();
        foreach (var kv in _buffList)
        {
            if (kv.Value._BuffInfo._iValue == (int)type)
            {
                list.Add(kv.Value);
            }
        }

        return list;
    }
}
