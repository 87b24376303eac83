/*
 * Exposes combat and timer functions to Lua, and converts skill responses between
 * Cmd.Skill_Response objects and nested HybridDictionary tables. The functions registered by
 * OpenLib read their arguments either by stack index through L_Check* or all at once through
 * CsLua.PopLuaData, and they push their results back on the Lua stack. Timers created here run in
 * SkillHandler, which later calls TriggerTime to invoke the named Lua function. generateSkill
 * turns a table built in Lua back into a response through ConvertToSkillResponse and
 * ConvertToTarget, then hands it to ChainedVirtualServer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using UniLua;
using System;

public static class SkillInterfaceForLua 
{
    // 库名
    public const string LIB_NAME = "SkillInterfaceForLua.cs";
    public static int OpenLib(ILuaState lua) 
    {
        // 注册给lua接口
        NameFuncPair[] define = 
        {
            new NameFuncPair("addDoerToEntity", addDoerToEntity),

            // 技能影响范围内的成员
            new NameFuncPair("getSkillAffectedActors", getSkillAffectedActors),

            new NameFuncPair("generateSkill", generateSkill),

            // 增加一个定时器
            new NameFuncPair("addTimer", addTimer),
            new NameFuncPair("addTimerRepeating", addTimerRepeating),

            // 移除一个技能
            new NameFuncPair("removeSkill", removeSkill),
            new NameFuncPair("removeSkillTrigger", removeSkillTrigger),

            // 角色属性、位置、存活
            new NameFuncPair("getActorAttribute", getActorAttribute),
            new NameFuncPair("getActorPosition", getActorPosition),
            new NameFuncPair("isActorAlive", isActorAlive),
        };

        // Returns 1 because L_NewLib leaves the new library table on the Lua stack.
        lua.L_NewLib(define);
        return 1;
    }

    /// <summary>
    /// 添加技能附加者
    /// </summary>
    private static int addDoerToEntity(ILuaState _Lua)
    {
        int cast_uid = _Lua.L_CheckInteger(1);
        int buff_index = _Lua.L_CheckInteger(2);
        string desc = _Lua.L_CheckString(3);

        // The data is sent under Actor_Cast_Regist for the cast_uid actor, and nothing is returned
        // to Lua.
        CombatEventData Data = new CombatEventData(buff_index, desc);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Cast_Regist, cast_uid, Data, null);
        return 0;
    }

    private static int removeSkill(ILuaState _Lua)
    {
        object[] args = CsLua.PopLuaData();

        int uid = Convert.ToInt32(args[0]);
        int skillidx = Convert.ToInt32(args[1]);
        ChainedVirtualServer.Ins.removeSpecialSkill(uid, skillidx);

        return 0;
    }

    private static int removeSkillTrigger(ILuaState _Lua)
    {
        object[] args = CsLua.PopLuaData();
        int triggerid =Convert.ToInt32( args[0] );
        UnityEngine.Debug.Log(triggerid);
        SkillHandler.removeTrigger(triggerid);

        return 0;
    }

    /// <summary>
    /// ms
    /// </summary>
    /// <returns></returns>
    public static int addTimer(ILuaState _Lua)
    {
        object[] args = CsLua.PopLuaData();
        string caller = Convert.ToString(args[0]);
        // Times arrive in milliseconds, so 1500 becomes a 1.5 s timer. Returning 0 means Lua gets
        // no timer id here; Lua first sees the id as the second argument of its callback.
        int time = Convert.ToInt32(args[1]);
        int uid = Convert.ToInt32(args[2]);
        HybridDictionary data = null;
        // The data table is taken only when exactly four values were passed, and it must already
        // be a HybridDictionary.
        if (args.Length == 4)
            data = (HybridDictionary)args[3];
        SkillHandler.invokeTimer(time / 1000.0f, caller, uid, data);
        return 0;
    }

    /// <summary>
    /// ms
    /// 添加频繁定时器： 定时时间， 间隔时间， 回调函数， 拥有者，  数据表
    /// </summary>
    /// <returns></returns>
    public static int addTimerRepeating(ILuaState _Lua)
    {
        object[] args = CsLua.PopLuaData();
        string caller = Convert.ToString(args[0]);
        int time = Convert.ToInt32(args[1]);
        int repeat = Convert.ToInt32(args[2]);
        int uid = Convert.ToInt32(args[3]);
        HybridDictionary data = null;
        // This is the repeating variant, with the interval as the third value. Data is read only
        // when exactly five values were passed, and both times are converted from milliseconds to
        // seconds.
        if (args.Length == 5)
            data = (HybridDictionary)args[4];
        SkillHandler.invokeTimerRepeating(time / 1000.0f, repeat / 1000.0f, caller, uid, data);
        return 0;
    }

    /// <summary>
    /// 定时器回调接口
    /// </summary>
    /// <param name="name_func"></param>
    /// <param name="data"></param>
    public static void TriggerTime(string name_func, HybridDictionary data, int triggerid)
    {
        bool succ = false;

        object[] args = new object[3];
        args[0] = UnityEngine.Time.realtimeSinceStartup;
        args[1] = triggerid;
        args[2] = data;

        // Calls the named Lua function with realtimeSinceStartup, the timer id and the timer's
        // data table; the success flag is not checked.
        CsLua.CallLuaFun( name_func, out succ, args);
    }

    private static int getCurrentTimer(ILuaState _Lua)
    {
        InterfaceForLua.PushRawValue(UnityEngine.Time.realtimeSinceStartup, _Lua);
        return 1;
    }

    /// <summary>
    /// An actor's combat value for an AllAttributeType number (uid, type); 0 for an unknown actor.
    /// </summary>
    private static int getActorAttribute(ILuaState _Lua)
    {
        int uid = _Lua.L_CheckInteger(1);
        int type = _Lua.L_CheckInteger(2);
        ActorData actor = null;
        int value = 0;
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.TryGetValue(uid, out actor))
        {
            switch ((AllAttributeType)type)
            {
                case AllAttributeType.HP: value = actor._HP; break;
                case AllAttributeType.MaxHP: value = actor._MaxHP; break;
                case AllAttributeType.ATK: value = actor._Attack; break;
                case AllAttributeType.DEF: value = actor._Defense; break;
                case AllAttributeType.MOVSpeed: value = actor._MoveSpeed; break;
                case AllAttributeType.ATKSpeed: value = actor._AttackSpeed; break;
                case AllAttributeType.HitRating: value = actor._HitRating; break;
                case AllAttributeType.DodgeRating: value = actor._DodgeRating; break;
                case AllAttributeType.CritRating: value = actor._CritRating; break;
                // Any other type number is used directly as an index into _PropertiesTotalValue;
                // if it is out of range, the result stays 0.
                default:
                    if (type >= 0 && type < actor._PropertiesTotalValue.Length)
                        value = actor._PropertiesTotalValue[type];
                    break;
            }
        }
        _Lua.PushInteger(value);
        return 1;
    }

    /// <summary>
    /// An actor's position in the level (uid): x, y; nil for an actor without a view.
    /// </summary>
    private static int getActorPosition(ILuaState _Lua)
    {
        int uid = _Lua.L_CheckInteger(1);
        if (!ActorUtility.IsActorObjectExist(uid))
        {
            _Lua.PushNil();
            return 1;
        }
        // Uses localPosition and drops z, so the values are relative to the actor's parent
        // transform.
        UnityEngine.Vector3 pos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.localPosition;
        _Lua.PushNumber(pos.x);
        _Lua.PushNumber(pos.y);
        return 2;
    }

    private static int isActorAlive(ILuaState _Lua)
    {
        _Lua.PushBoolean(ActorUtility.IsActorAlive(_Lua.L_CheckInteger(1)));
        return 1;
    }

    private static int getSkillAffectedActors(ILuaState _Lua)
    {
        int self_uid = _Lua.L_CheckInteger(1);
        // The arguments are the caster uid, the skill uid, and the target type and area type
        // strings. L_Check* raises a Lua error on a missing or wrongly typed argument.
        int skill_uid = _Lua.L_CheckInteger(2);

        string target_type = _Lua.L_CheckString(3);
        string area_type = _Lua.L_CheckString(4);

        // The dead check looks up the actor keyed by skill_uid, not self_uid, and in that case Lua
        // gets nil rather than an empty list.
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[skill_uid]._State.IsState(ActorStateType.Dead))
            InterfaceForLua.PushRawValue(null, _Lua);
        else
        {
            int[] self_targets = ChainedVirtualServer.Ins._SP_SelectTarget(self_uid, skill_uid);
            // A null result from getAffectActors becomes an empty array, so Lua always gets a list
            // while that actor is alive. The loop copies the array into a List for PushList.
            int[] affected = ChainedVirtualServer.Ins.getAffectActors(skill_uid, target_type, self_targets, area_type) ?? new int[0];
            List<int> b = new List<int>();
            foreach (int a in affected)
            {
                b.Add(a);
            }
            InterfaceForLua.PushList(b, _Lua);
        }
        return 1;
    }

    private static int generateSkill(ILuaState _Lua)
    {
        object[] args = CsLua.PopLuaData();
        // The first popped value must be a HybridDictionary; any other type throws
        // InvalidCastException.
        HybridDictionary res = (HybridDictionary)args[0];
        Cmd.Skill_Response resp = ConvertToSkillResponse(res);
        // Responses with no targets are dropped. Otherwise the table is converted again and that
        // copy is sent to the client.
        if (resp.list.Count > 0)
        {
            ChainedVirtualServer.Ins.sendToClient(ConvertToSkillResponse(res));
        }

        return 0;
    }

    public static HybridDictionary ConvertSklllTarget(Cmd.Skill_Response.Target _target)
    {
        HybridDictionary dict = new HybridDictionary();
        dict["uid"] = _target.uid;
        dict["value"] = _target.value;
        dict["hitstate"] = _target.hitstate;
        dict["type"] = _target.type;
        HybridDictionary trigger_list = new HybridDictionary();
        // Nested trigger targets get integer keys from 1 upward, matching a Lua array, and the
        // method recurses for each level.
        int count = 1;
        foreach (Cmd.Skill_Response.Target tar in _target.triggerlist)
        {
            trigger_list.Add(count++, ConvertSklllTarget(tar));
        }
        dict["triggerlist"] = trigger_list;

        return dict;
    }

    public static Cmd.Skill_Response.Target ConvertToTarget(HybridDictionary _dict)
    {
        // An empty table is only logged; the result is then a freshly constructed target with none
        // of its fields set here.
        if (_dict.Count == 0)
        {
            UnityEngine.Debug.Log("zero!");
        }

        Cmd.Skill_Response.Target new_target = new Cmd.Skill_Response.Target();

        foreach (System.Collections.DictionaryEntry de in _dict)
        {
            // Keys are compared as text, and any key not listed below is ignored.
            string key = Convert.ToString( de.Key );
            switch (key)
            {
                case "hitstate":
                    new_target.hitstate = (int)Convert.ToInt32(de.Value);
                    break;

                case "uid":
                    new_target.uid = (int)Convert.ToInt32(de.Value);
                    break;

                case "value":
                    new_target.value = (int)Convert.ToInt32(de.Value);
                    break;

                case "type":
                    string str = Convert.ToString(de.Value);
                    // The type value is parsed as an AllAttributeType name, so a value that is
                    // neither a member name nor a number makes Enum.Parse throw.
                    new_target.type = (int)Enum.Parse(typeof(AllAttributeType), str);
                    break;

                case "triggerlist":
                    HybridDictionary dict = (HybridDictionary)de.Value;
                    // Children are appended in the dictionary's enumeration order, not sorted by
                    // their numeric keys.
                    foreach (System.Collections.DictionaryEntry adf in dict)
                    {
                        new_target.triggerlist.Add(ConvertToTarget((HybridDictionary)adf.Value));
                    }
                    break;
            }
        }
        return new_target;
    }

    public static HybridDictionary ConvertSkillResponse(Cmd.Skill_Response _response)
    {
        HybridDictionary dict = new HybridDictionary();
        // This is the reverse of ConvertToSkillResponse: targets go into list under keys 1, 2, 3
        // and so on, in list order.
        dict["skillIdx"] = _response.skillIdx;
        dict["targetUid"] = _response.targetUid;
        dict["uid"] = _response.uid;

        int count = 1;
        HybridDictionary list_dict = new HybridDictionary();
        foreach (Cmd.Skill_Response.Target tar in _response.list)
        {
            list_dict.Add(count++, ConvertSklllTarget(tar));
        }
        dict["list"] = list_dict;

        return dict;
    }

    public static Cmd.Skill_Response ConvertToSkillResponse(HybridDictionary _dict, Cmd.Skill_Response _response = null)
    {
        if (_response == null)
            _response = new Cmd.Skill_Response();

        // A reused response has its targets replaced, while skillIdx, uid and targetUid keep their
        // old values unless the table sets them.
        _response.list.Clear();
        foreach (System.Collections.DictionaryEntry de in _dict)
        {
            string key = Convert.ToString(de.Key);
            switch (key)
            {
                case "skillIdx":
                    _response.skillIdx = (int)Convert.ToInt32(de.Value);
                    break;

                case "uid":
                    _response.uid = (int)Convert.ToInt32(de.Value);
                    break;

                case "targetUid":
                    _response.targetUid = (int)Convert.ToInt32(de.Value);
                    break;

                case "list":
                    HybridDictionary dict = (HybridDictionary)de.Value;
                    foreach (System.Collections.DictionaryEntry adf in dict)
                    {
                        _response.list.Add(ConvertToTarget((HybridDictionary)adf.Value));
                    }
                    break;
            }
        }

        return _response;
    }

    /// <summary>
    /// Switches timers on or off by owner uid through SkillHandler; timers still queued for
    /// addition are not affected.
    /// </summary>
    public static void deactiveTrigger( int uid )
    {
        SkillHandler.DeactiveTrigger(uid);
    }

    public static void ActiveTrigger(int uid)
    {
        SkillHandler.ActiveTrigger(uid);
    }
}
