using System;
using UnityEngine;

/// <summary>
/// Global state of a monster whose AI config has Scaler 2: it counts the events of ScalerType
/// (being attacked, attacking, casting skill SkillConfigId, or seconds for TimeCountDown) and each
/// time Points is reached runs the Lua action named in Complete, then counts again. For CastSkill,
/// Complete holds the watched skill id first and the Lua action second.
/// </summary>
public class MonsterGlobalCounter : AIActorState
{
    public AICounterType CounterType;
    public int SkillConfigId;
    private int _actionLuaScript;
    private float _count;

    public MonsterGlobalCounter()
    {
    }

    public override void Enter()
    {
        CounterType = (AICounterType)this.Actor.AIConfigData.ScalerType;
        // Only the countdown runs every frame; the other types are counted by AIMonster on their
        // event.
        IsAutoUpdate = CounterType == AICounterType.TimeCountDown;

        string[] param = this.Actor.AIConfigData.Complete.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        int index = 0;
        if (CounterType == AICounterType.CastSkill && param.Length > index)
        {
            int.TryParse(param[index++], out SkillConfigId);
        }
        if (param.Length > index)
        {
            int.TryParse(param[index], out _actionLuaScript);
        }
        _count = 0;
    }

    public override void Execute()
    {
        _count += CounterType == AICounterType.TimeCountDown ? Time.deltaTime : 1;
        if (_count < this.Actor.AIConfigData.Points)
        {
            return;
        }
        _count = 0;

        LuaConfig action = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript);
        if (action == null)
        {
            DebugEx.Error("MonsterAI table error, counter action " + _actionLuaScript + " not in Lua table");
            return;
        }
        bool success;
        CsLua.CallLuaFun(action.LuaFile + "_" + action.LuaFunc, out success, this.Actor.UID, this.Actor.AttackTargetUID, action.LuaParam);
    }

    public override void Exit() { }
}
