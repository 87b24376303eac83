/*
 * Bridges a special skill to Lua by naming each Lua function as the fixed script path plus a
 * suffix. Data going out is flattened into plain values, with a Vector3 becoming three floats and
 * an Actor becoming its uid. Values coming back from Lua are converted into the original types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillSpecial
{
    public int triggerUid;
    public int skilluid;
    public SkillMainConfig skillCfg;

    private string _luafile = "SpecialSkill/Sp_Kill_At_Once";

    /// <summary>
    /// Only the caster uid and the skill uid are filled in.
    /// </summary>
    static public SkillSpecial createSpecialSkill(SkillMainConfig skillcfg,int _castActorUId,int skilluid)
    {
        SkillSpecial res = new SkillSpecial();
        res.triggerUid = _castActorUId;
        res.skilluid = skilluid;

        return res;
    }

    /// <summary>
    /// Calls the Lua function "SpecialSkill/Sp_Kill_At_Once_InitializeSkill" first, then
    /// registration, so registration always follows initialization.
    /// </summary>
    private void _IntializeSkill()
    {
        bool succ = false;
        CsLua.CallLuaFun(_luafile + "_InitializeSkill", out succ);
        _DoRegistSkill();
       
	}

    private void _DoRegistSkill()
    {
        // Lua receives the caster uid first and the skill uid second.
        object[] param = new object[2];
        param[0] = triggerUid;
        param[1] = skilluid;

        bool succ = false;
        CsLua.CallLuaFun(_luafile + "_DoRegistSkill", out succ, param);
    }

    private void _DoTriggerSkill()
    {
        bool succ = false;
        CsLua.CallLuaFun(_luafile + "_test", out succ);
    }

    private void _TriggerSkill()
    {
    }

    virtual public bool isNeedUpdate()
    {
        return true;
    }

    virtual public void Update()
    {
    }

    /// <summary>
    /// Turns an Actor into its uid and passes any other value through unchanged. The match is on
    /// the full type name, so a type derived from Actor passes through as is.
    /// </summary>
    private object _parseCombatEventData(object data)
    {
        if (data == null)
            return null;

        Type dataType = data.GetType();
        switch (dataType.FullName)
        {
            case "Actor":
                Actor ator = (Actor)data;
                return ator._iUID;
                
        }
        return data;
    }

    /// <summary>
    /// A Vector3 adds x, y and z, and a CombatEventData adds its three objects after the
    /// actor-to-uid conversion. Anything else is added once.
    /// </summary>
    private void _setParamData(List<object> param, object data)
    {
        Type dataType = data.GetType();
        switch (dataType.FullName)
        {
            case "UnityEngine.Vector3":
                Vector3 pos = (Vector3)data;
                param.Add(pos.x);
                param.Add(pos.y);
                param.Add(pos.z);
                break;
            case "CombatEventData":
                CombatEventData combatdata = (CombatEventData)data;
                param.Add(_parseCombatEventData(combatdata.m_FirstObject));
                param.Add(_parseCombatEventData(combatdata.m_SecondObject));
                param.Add(_parseCombatEventData(combatdata.m_ThirdObject));
                break;
            default:
                param.Add(data);
                break;
        }
            
    }


    //---------------------------------------------------
    private object _changeEventData(object origindata, object[] newData)
    {
        // newData[0] is not read, and slots 1 to 3 map to the three values, so newData needs at
        // least four entries.
        object newfirst = newData[1];
        object newsecond = newData[2];
        object newthird = newData[3];

        // A Vector3 gets each part converted to float, and a CombatEventData has its three objects
        // reset. Any other type is replaced by newData[1].
        Type dataType = origindata.GetType();
        switch (dataType.FullName)
        {
            case "UnityEngine.Vector3":
                Vector3 pos = (Vector3)origindata;
                pos.x = (float)InterfaceForLua.reConvertLuaparam(typeof(float), newfirst);
                pos.y = (float)InterfaceForLua.reConvertLuaparam(typeof(float), newsecond);
                pos.z = (float)InterfaceForLua.reConvertLuaparam(typeof(float), newthird);
                return pos;
            case "CombatEventData":
                CombatEventData combatdata = (CombatEventData)origindata;
                combatdata.m_FirstObject = _resetCombatEventData(combatdata.m_FirstObject, newfirst);
                combatdata.m_SecondObject = _resetCombatEventData(combatdata.m_SecondObject, newsecond);
                combatdata.m_ThirdObject = _resetCombatEventData(combatdata.m_ThirdObject, newthird);
                return combatdata;


        }
        return newfirst;
    }

    /// <summary>
    /// Keeps an Actor only if Lua returned the same uid, and otherwise gives null. Null stays null,
    /// and other values are converted back to their own type.
    /// </summary>
    private object _resetCombatEventData(object origindata, object newdata)
    {
        if (origindata == null)
            return origindata;

        Type dataType = origindata.GetType();
        if (dataType.FullName == "Actor")
        {
            Actor a = (Actor)origindata;
            int uid = Convert.ToInt32(newdata);
            if (a._iUID == uid)
                return origindata;

            return null;
        }

        return InterfaceForLua.reConvertLuaparam(dataType, newdata);
    }
}
