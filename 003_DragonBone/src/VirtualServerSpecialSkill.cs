/*
 * Lets one actor carry Lua-scripted skills that react to timers, to the actor casting and to the
 * actor being hit. VirtualServerHolder is a MonoBehaviour on its own GameObject. It uses Unity's
 * Invoke and InvokeRepeating to call back into one registered skill. VirtualServerSpecialSkill
 * takes its Lua script file from the config named by AffectData. isListened asks Lua how to listen
 * and stores the mode and count; an "Interval" mode starts a holder timer. Cast and hit events are
 * forwarded to Lua only while _times is positive and the script defines the handler. skillDie
 * destroys the holder's GameObject, which stops its timer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public class VirtualServerHolder : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Only one skill is held; registering again replaces it for all later callbacks.
    /// </summary>
    private VirtualServerSpecialSkill _currskill;
    public static VirtualServerHolder Initialize()
    {
        GameObject manger = new GameObject("Virtual Server Helper");
        return manger.AddComponent<VirtualServerHolder>();
    }

    public void registerTrigger(VirtualServerSpecialSkill vs, float startTimer, float repeatInterval)
    {
        _currskill = vs;
        // An interval of 0 gives a single call after startTimer seconds; any other value repeats
        // at that many seconds.
        if (repeatInterval == 0)
        {
            Invoke("_invoke", startTimer);
        }
        else
        {
            InvokeRepeating("_invoke", startTimer, repeatInterval);
        }
    }

    /// <summary>
    /// Public and named by string, because Invoke and InvokeRepeating find the callback by name.
    /// </summary>
    public void _invoke()
    {
        _currskill.timeTriggered();
    }
}

public class VirtualServerSpecialSkill
{
    /** 从主技能表的到的数据，主要是触发后台技能文件*/
    public SkillMainConfig m_MainConfig;
    public int m_uiSkillID;
    public int m_uiFromID;
    public int m_uiTargetID;
    private string _luafile = "SpecialSkill/SpKillAtOnce";
    private LuaConfig _luacfg;
    private VirtualServerHolder _holder;
    public List<Cmd.Skill_Response.Target> m_TargetList;

    /** 监听id*/
    public int listendUId;

      /** 触发监听类型*/
    private string _type;
    /** 对应的类型参数值*/
    public int _times;

public VirtualServerSpecialSkill()
    {

    }

public void initializeWithConfig(SkillMainConfig cfg)
{
	
	m_MainConfig = cfg;
	// AffectData must hold exactly one integer Lua id here; int.Parse throws otherwise.
	int luaid = int.Parse(m_MainConfig.AffectData);
	
	_luacfg = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(luaid);
	// Replaces the default script path, so all later Lua calls use this config's file.
	_luafile = _luacfg.LuaFile;
}
 
public void ontrigger()
{

}

    private void _startCounting(int interval)
    {
        Debug.Log("start trigger!");
        // Each call creates a new holder GameObject and overwrites _holder, so skillDie only
        // destroys the latest one.
        _holder = VirtualServerHolder.Initialize();
        // The first tick is delayed by one full interval, given here in milliseconds.
        _holder.registerTrigger(this, interval / 1000f, interval / 1000f);             
    }


 public bool isListened()
 {
     Boolean sign = false;
     System.Object[] arrayparams = new System.Object[3];
     arrayparams[0] = m_uiFromID;
     arrayparams[1] = m_uiTargetID;
     arrayparams[2] = m_uiSkillID;

     // Lua is expected to return three values: whether to listen, the listen mode and a numeric
     // parameter.
     object[] _RelationArray = CsLua.CallLuaFun(_luafile + "_" + "isListened", out sign, arrayparams);
    
     bool isListen = (bool)InterfaceForLua.reConvertLuaparam(typeof(bool), _RelationArray[0]);

     // Of the known modes, only "Interval" acts here; "TriggerTimes" and "TriggerTimeSpan" just
     // store their values.
     _type = Convert.ToString(_RelationArray[1]);

     // Also acts as a gate: while it is 0 or less, actorAreTargeted and actorCastSkill skip Lua
     // entirely.
     _times = Convert.ToInt32(_RelationArray[2]);

     switch (_type)
     {
         case "Interval":
             // The interval comes in milliseconds and is converted to fractional seconds.
             _startCounting(_times);
             break;
         case "TriggerTimes":
             break;
         case "TriggerTimeSpan":
             break;           
     }

     return isListen;
 }
 
 public void skillDie()
 {
     // Destroying the GameObject also cancels any pending Invoke calls on the holder.
     if (_holder != null)
         UnityEngine.Object.Destroy(_holder.gameObject);
 }

 

 public void timeTriggered()
 {
     string funname = _luafile + "_" + "timeTriggered";

     bool sign = false;
     System.Object[] arrayparams = new System.Object[3];
     arrayparams[0] = m_uiSkillID;
     arrayparams[1] = m_uiFromID;
     arrayparams[2] = null;
    
     CsLua.CallLuaFun(funname, out sign, arrayparams);
 }

 public Cmd.Skill_Response.Target actorAreTargeted(int skillid, int fromid, Cmd.Skill_Response.Target _target)
 {
     string funname = _luafile;
     funname += "_actorAreTargeted";

     if (_times <= 0)
         return _target;

     // The lookup lets a script omit the hit handler; the target then passes through unchanged.
     if (!CsLua.FunNameDict.ContainsKey(funname))
         return _target;
     

     Boolean sign = false;
     System.Object[] arrayparams = new System.Object[3];
     arrayparams[0] = skillid;
     arrayparams[1] = fromid;
     arrayparams[2] = SkillInterfaceForLua.ConvertSklllTarget(_target);

     object[] _RelationArray = CsLua.CallLuaFun(funname, out sign, arrayparams);

     // The second Lua return value holds the updated target, which replaces the incoming one
     // instead of editing it.
     HybridDictionary _dic = (HybridDictionary)_RelationArray[1];

     Cmd.Skill_Response.Target targetresponse = SkillInterfaceForLua.ConvertToTarget(_dic);

     return targetresponse;
 }

 public void actorCastSkill(Cmd.Skill_Response skillresponse, bool iscast)
 {
     string funname = _luafile;
     // iscast chooses between the cast and hit handler names.
     if(iscast)
        funname += "_actorCastSkill";
     else
         funname += "_actorAreTargeted";

     if (_times <= 0)
         return ;

     if (!CsLua.FunNameDict.ContainsKey(funname))
         return ;

     Boolean sign = false;
     System.Object[] arrayparams = new System.Object[1];
     arrayparams[0] = SkillInterfaceForLua.ConvertSkillResponse(skillresponse);

     object[] _RelationArray = CsLua.CallLuaFun(funname, out sign, arrayparams);

     HybridDictionary _dic = (HybridDictionary)_RelationArray[1];

     // The Lua result is written back into the same skillresponse object, so the caller's response
     // changes in place.
     SkillInterfaceForLua.ConvertToSkillResponse(_dic, skillresponse);
 }



}
