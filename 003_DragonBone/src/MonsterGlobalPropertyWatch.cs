/*
 * Polls pairs of Lua scripts once per second. Enter builds two parallel lists of Lua table IDs
 * from the comma-separated Condition and ConditionAction strings, paired by position. Each poll
 * calls the condition scripts with the actor UID. The first one that returns true runs its paired
 * action script with the attack target and that pair is dropped. When no pairs remain, the state
 * removes itself from the global states.
 */
using System;
using System.Collections.Generic;

using log4net;
using UnityEngine;

public class MonsterGlobalPropertyWatch : AIActorState
{
	private List<int> _conditionLuaScript = new List<int>();
	private List<int> _actionLuaScript = new List<int>();
	/// <summary>
	/// Seconds until the next poll; the first check comes one second after creation, and every poll
	/// resets it to 1.
	/// </summary>
	private float _waitTime = 1.0f;
	public MonsterGlobalPropertyWatch()
	{
	}
	
	public override void Enter()
	{
		string[] param = this.Actor.AIConfigData.Condition.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); 
		string[] param2 = this.Actor.AIConfigData.ConditionAction.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries); 
		for (int i = 0; i < param.Length; i++)
		{		
			int luaid = int.Parse(param[i]);
			_conditionLuaScript.Add(luaid);
			luaid = int.Parse(param2[i]);
			_actionLuaScript.Add(luaid);
		}
		if (_conditionLuaScript.Count != _actionLuaScript.Count)
		{
			DebugEx.Error("MonsterAI table error, condition count != conditionAction count");
		}
	}
	public override void Execute()
	{
		_waitTime -= Time.deltaTime;
		if (_waitTime > 0) {
			return;
		}
		for (int i = 0; i < _conditionLuaScript.Count; i++)
		{	
			bool success;
			int LuaParam;
			// A condition whose LuaParam isn't an integer is skipped on every poll rather than
			// removed.
			if (int.TryParse(Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_conditionLuaScript[i]).LuaParam, out LuaParam) == false)
			{
				continue;
			}
			// Lua functions are called by the joined name LuaFile_LuaFunc, so file a with function
			// b calls a_b.
			string funcName = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_conditionLuaScript[i]).LuaFile + "_" + Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_conditionLuaScript[i]).LuaFunc;
			object[] result = CsLua.CallLuaFun(funcName, out success, this.Actor.UID, LuaParam);
			
			if (result == null || !(bool)result[0])
			{
				continue;
			}
			funcName = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript[i]).LuaFile + "_" + Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript[i]).LuaFunc;
			result = CsLua.CallLuaFun(funcName, out success, this.Actor.UID, this.Actor.AttackTargetUID, Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_actionLuaScript[i]).LuaParam);
			// Removing index i from both lists keeps them paired; the break means at most one
			// action fires per poll.
			_actionLuaScript.RemoveAt(i);
			_conditionLuaScript.RemoveAt(i);
			if (_actionLuaScript.Count == 0)
			{
				this.Actor.StateMachine.RemoveGlobalState(this);
			}
			break;
		}
		_waitTime = 1;
	}
    public override void Exit() { }
}	
