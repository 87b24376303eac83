/*
 * A client skill request is deserialized, matched to its main-table config and run in four steps.
 * First, living actors are picked by their team relation to the caster. Next, a Lua range function
 * narrows that set around the target. Then each Lua affect function in the config's comma list is
 * applied to each remaining actor. Last, trigger-buff and trigger-skill results are expanded into
 * nested trigger lists. RequestSkill sets the caster, skill, target and config fields under
 * m_SkillLock, and every later step reads them. The gathered m_TargetList is copied into a
 * Skill_Response and broadcast. Two virtual hooks let a subclass replace the whole response or
 * each single target.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using UnityEngine;
using ProtoBuf;

public class VirtualServerSkill : MonoBehaviour
{
    //从客户端发起的信息
	protected int m_uiSkillID;
    protected int m_uiFromID;
    /// <summary>
    /// Falls back to the caster's uid when the request's targetUid is 0, and is passed as the first
    /// argument of the range function.
    /// </summary>
    protected int m_uiTargetID;

    protected SkillMainConfig m_MainConfig;
    /// <summary>
    /// Replaced with a new list at the start of SkillStep3_Affect on each cast, before any early
    /// return, so PlaySkill's loop sees an empty list rather than null when nothing is hit.
    /// </summary>
    protected List<Cmd.Skill_Response.Target> m_TargetList;

    /// <summary>
    /// Held for the whole of RequestSkill, including PlaySkill, so the shared fields are not
    /// overwritten by a second request mid-cast.
    /// </summary>
    protected readonly object m_SkillLock = new object();

    //init our skill
    public void RequestSkill(byte[] _MsgBuffer)
    {
        // A null buffer is ignored silently: no lock is taken and nothing is broadcast.
        if (_MsgBuffer == null)
            return;
        Cmd.Skill_Request data = SerializerFunc.Deserialize<Cmd.Skill_Request>(_MsgBuffer);

        //需要给复杂情况加锁
        Monitor.Enter(m_SkillLock);
        m_uiFromID = data.uid;
        m_uiSkillID = data.skillIdx;

        m_uiTargetID = data.targetUid;
        // A zero targetUid means the caster targets itself; for example uid 5 with targetUid 0
        // gives m_uiTargetID 5.
        if (m_uiTargetID == 0)
        {
            m_uiTargetID = data.uid;
        }

		//Config
		m_MainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(m_uiSkillID);
        if (m_MainConfig == null)
        {
            DebugEx.Error("failed find Skill config with id " + m_uiSkillID, new object[0]);
            // The lock must be released on this early path too; an unknown skill id only logs and
            // sends no response.
            Monitor.Exit(m_SkillLock);
			return ;
		}
        PlaySkill();
        Monitor.Exit(m_SkillLock);
    }

    public virtual void PlaySkill()
    {
        // May return null when combat data is absent; that is treated as no candidates.
        int[] ActorArray = SkillStep1_SelectTarget(m_uiFromID, m_MainConfig) ?? new int[0];
        // 若为自身技能---此时由释放者向服务器传递技能时传递为自身技能，即客户端传来的uiSkillID中没有传具体技能具体目标，后台在这种情况下即为自身技能加载自身，若不为自身技能则发送技能ID，通过主技能表进而得到后台需要的数据具体到人具体到技能
        ActorArray = SkillStep2_CalcActorInRange(ActorArray);
        // A null result from the range step is accepted here, because SkillStep3_Affect returns
        // early on a null or empty array.
        SkillStep3_Affect(ActorArray);

        Cmd.Skill_Response newtgtres = new Cmd.Skill_Response();

        newtgtres.uid = m_uiFromID;
        newtgtres.skillIdx = m_uiSkillID;
        newtgtres.targetUid = m_uiTargetID;

        foreach (Cmd.Skill_Response.Target item in m_TargetList)
        {
            newtgtres.list.Add(item);
        }


        //server chcek if source actor has one special skill
        Cmd.Skill_Response skillresponse = actorHasTriggeredOneSkill(newtgtres);
        // The base hook returns null, which keeps the response built above; a subclass may swap in
        // a different one.
        if (skillresponse != null)
        {
            newtgtres = skillresponse;           
        }

        VirtualServer.sendMsg(Net.NetProtocol.CP_ROLE_SKILL_BC, newtgtres);
       
    }

    /// <summary>
    /// Keeps each living actor whose IsSameTeamActor value fits the config's Target. Target 1 takes
    /// relation 0, Target 2 takes relation 1, and Target 3 takes any relation except -1. Any other
    /// Target value selects nobody.
    /// </summary>
    public int[] SkillStep1_SelectTarget(int fromid, SkillMainConfig mainCfg)//选择对象
    {
        //下面判断目标阵营
         /*	TargetAlly = 1, // 友方
			TargetEnemy = 2, // 敌方
			TargetSelf = 3,  // 自身*/
        List<int> targetid = new List<int>();

        // Returns null rather than an empty array when combat data is missing; PlaySkill turns
        // that into an empty candidate list.
        if (Singleton<DataCenter>.Ins.m_CombatData == null)
        {

            return null;
        }
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas == null)
        {

            return null;
        }

        foreach (KeyValuePair<int, ActorData> item in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (ActorUtility.IsActorAlive(item.Key) == false)
                continue;   // ignore actor without actordata or dead

            int iRelationship = ActorUtility.IsSameTeamActor(fromid, item.Key);
            if (mainCfg.Target == 1 && iRelationship == 0)
            {
                targetid.Add(item.Key);
            }
            else if (mainCfg.Target == 2 && iRelationship == 1)
            {
                targetid.Add(item.Key);
            }
            else if (mainCfg.Target == 3 && iRelationship != -1)
            {
                targetid.Add(item.Key);
            }
        }
        // Order follows the enumeration of m_CombatActorDatas, and that order is handed on to the
        // Lua range function.
        return targetid.ToArray();
    }

    //This is Server's Dll , replace LuaStatic In Skill_Range
    public int[] SkillStep2_CalcActorInRange(int[] _ActorArray)
    {
        LuaConfig luaConfig = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(m_MainConfig.Range);


        // These checks only log; the range call still runs with this target id.
        if (m_uiTargetID == 0)
        {
            DebugEx.Error("Calc Actor In Range , id is 0", new object[0]);
        }
        if (ActorUtility.IsActorAlive(m_uiTargetID) == false)    // ignore actor without actordata or dead
        {
            DebugEx.Error("Actor is not alive " + m_uiTargetID, new object[0]);
        }

        int iConfigParamNum = 0;
        string[] sConfigParamSplit = null;
        // Params such as "3,5" become the integers 3 and 5 in arglist[2] and arglist[3]. An empty
        // string adds no extra arguments. A non-numeric entry makes Convert.ToInt32 throw.
        if (luaConfig.LuaParam != string.Empty)
        {
            sConfigParamSplit = luaConfig.LuaParam.Split(',');
            iConfigParamNum = sConfigParamSplit.Length;
        }
        System.Object[] arglist = new System.Object[iConfigParamNum + 2];
        arglist[0] = m_uiTargetID;


        // Keys start at 1 so the table reads like a Lua array; candidates [7, 9] become {1:7,
        // 2:9}.
        HybridDictionary dic = new HybridDictionary();
        for (int i = 0; i < _ActorArray.Length; i++)
        {
            dic[i + 1] = _ActorArray[i];
        }
        arglist[1] = dic;

        for (int i = 0; i < iConfigParamNum; i++)
        {
            arglist[i + 2] = Convert.ToInt32(sConfigParamSplit[i]);
        }

        bool sign = false;
        // The Lua function is named by joining the file and function with an underscore; sign
        // reports whether the call succeeded.
        object[] _ActorReturnArray = CsLua.CallLuaFun(luaConfig.LuaFile + "_" + luaConfig.LuaFunc, out sign, arglist);
        if (sign == false || _ActorReturnArray == null)
        {
            return null;
        }
        // Only the first Lua return value is used as the actor list.
        int[] _ActorList = ParseLuaReturn(_ActorReturnArray[0]);

        return _ActorList;
    }

    public void SkillStep3_Affect(int[] _ActorArray)//产生影响
    {
        m_TargetList = new List<Cmd.Skill_Response.Target>();
        string affdata = m_MainConfig.AffectData;

        // A skill with empty AffectData produces no targets, so the broadcast carries an empty
        // list.
        if (affdata == string.Empty)
        {
            return;
        }


        if (_ActorArray == null || _ActorArray.Length == 0)
        {
            return;
        }

        for (int i = 0; i < _ActorArray.Length; i++)
        {
            // A zero id is only logged; affects are still applied to it.
            if (_ActorArray[i] == 0)
            {
                DebugEx.Error("Error with Actor Range,Actor list save id == 0", new object[0]);
            }
            AffectOneActor(affdata, _ActorArray[i], m_TargetList);
        }
    }

    /// <summary>
    /// Each comma-separated entry is a Lua config id. For example, "101,102" runs two affect
    /// functions on the same actor and appends at most two Targets, in that order.
    /// </summary>
    public void AffectOneActor(string _AffectData, int _ActorID, List<Cmd.Skill_Response.Target> _List)
    {
        // 以','为分隔符依次对单个对象 调用施加影响的lua方法
        string[] _IDArray = _AffectData.Split(',');

        for (int i = 0; i < _IDArray.Length; i++)
        {

            int iLuaID = Convert.ToInt32(_IDArray[i]);

            //调用施加技能的lua 方法， 注意此lua调用方法中最好也不要写数据读取的代码，回合战吗 没必要每次计算时候都去文件读取数据
            Cmd.Skill_Response.Target data = AffectOneActorOneProperty(iLuaID, _ActorID);
            // A failed Lua call adds nothing, and the remaining ids still run.
            if (data == null)
                continue;

            _List.Add(data);
        }
    }

    /// <summary>
    /// The Lua arguments are the caster id, the affected actor and then the config's integer
    /// params.
    /// </summary>
    public Cmd.Skill_Response.Target AffectOneActorOneProperty(int _iLuaID, int _ActorID)//对单个对象单一属性施加影响
    {
        LuaConfig luaConfig = Singleton<ConfigMG>.Ins.m_LuaTable.GetConfigByKey(_iLuaID);

        int iConfigParamNum = 0;
        string[] sConfigParamSplit = null;
        if (luaConfig.LuaParam != string.Empty)
        {
            sConfigParamSplit = luaConfig.LuaParam.Split(',');
            iConfigParamNum = sConfigParamSplit.Length;
        }
        System.Object[] arglist = new System.Object[iConfigParamNum + 2];
        arglist[0] = m_uiFromID;
        arglist[1] = _ActorID;

        for (int i = 0; i < iConfigParamNum; i++)
        {
            arglist[i + 2] = Convert.ToInt32(sConfigParamSplit[i]);
        }

        bool sign = false;
        object[] _RetS3Array = CsLua.CallLuaFun(luaConfig.LuaFile + "_" + luaConfig.LuaFunc, out sign, arglist);

        if (sign == false || _RetS3Array == null)
        {
            return null;
        }

        Cmd.Skill_Response.Target target = new Cmd.Skill_Response.Target();

        target.uid = _ActorID;
        // Lua numbers arrive boxed as double, so they are unboxed to double before narrowing to
        // int; a direct (int) unbox would throw.
        target.type = (int)(double)_RetS3Array[0];
        target.value = (int)(double)_RetS3Array[1];
        // The hit state is an optional third return value and defaults to 0.
        if (_RetS3Array.Length == 3)    // 强制≤3,  服务端货币的增减必然 == 3, 因为多了个param_str
            target.hitstate = (int)(double)_RetS3Array[2];
        else
            target.hitstate = 0;

        // Triggers are expanded before the per-target hook runs, so the hook sees the filled
        // triggerlist.
        SkillStep4_Tigger(target);

        //server check if target has one special skill
        Cmd.Skill_Response.Target targetres = oneActorHasBeenTargedOneSkill(m_uiSkillID, m_uiFromID, target);
        if (targetres != null)
        {
            target = targetres;
        }

        return target;
    }

    /// <summary>
    /// Only TriggerBuff and TrigerSkill change the target, by filling its triggerlist;
    /// TriggerSceneBuff and all other types leave it as is.
    /// </summary>
    public void SkillStep4_Tigger(Cmd.Skill_Response.Target _Target)//处理触发效果，and修改了信息,目前只有触发buff,trggerskill
    {
        AllAttributeType type = (AllAttributeType)_Target.type;
        if (type == AllAttributeType.TriggerBuff)
        {
            {
                TriggerBuff(_Target);
                return;
            }
        }
        if (type == AllAttributeType.TrigerSkill)
        {
            TriggerSkill(_Target);
            return;
        }
        if (type == AllAttributeType.TriggerSceneBuff)
        {
            return;
        }
    }

    /// <summary>
    /// Here the target's value is a buff id. That buff's affect list is applied to the same actor,
    /// with the current caster as source. Because this goes back through AffectOneActor, nested
    /// results can trigger further buffs or skills in turn.
    /// </summary>
    public void TriggerBuff(Cmd.Skill_Response.Target _Target)
    {
        //直接调用单刀影响单个buff
        MonomerBuffConfig keyconfig = Singleton<ConfigMG>.Ins.m_MonomerBuffTable.GetConfigByKey(_Target.value);
        string affdata = keyconfig.AffectData;
        List<Cmd.Skill_Response.Target> cmptgt = new List<Cmd.Skill_Response.Target>();
        AffectOneActor(affdata, _Target.uid, cmptgt);
        //增减效果列表
        foreach (Cmd.Skill_Response.Target item in cmptgt)
        {
            _Target.triggerlist.Add(item);
        }
    }
    /// <summary>
    /// Works like TriggerBuff, but the value is read as a skill main-table id.
    /// </summary>
    public void TriggerSkill(Cmd.Skill_Response.Target _Target)
    {
        SkillMainConfig keyconfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_Target.value);
        string affdata = keyconfig.AffectData;
        List<Cmd.Skill_Response.Target> cmptgt = new List<Cmd.Skill_Response.Target>();
        AffectOneActor(affdata, _Target.uid, cmptgt);
        foreach (Cmd.Skill_Response.Target item in cmptgt)
        {
            _Target.triggerlist.Add(item);
        }
    }


    /// <summary>
    /// Expects a HybridDictionary. The keys are ignored and the values are copied in enumeration
    /// order; a null input gives null.
    /// </summary>
    public int[] ParseLuaReturn(System.Object _Data)
    {
        if (_Data == null)
        {
            return null;
        }
		
        HybridDictionary listIds = (HybridDictionary)_Data;

        int index = 0;
        int[] _Array = new int[listIds.Count];
        foreach (DictionaryEntry item in listIds)
        {
            _Array[index] = Convert.ToInt32(item.Value);
            index++;
        }

        return _Array;
    }

    #region interface for Virtual server special skill
    /// <summary>
    /// Both hooks return null by default, which tells the callers to keep their own result.
    /// </summary>
    virtual protected  Cmd.Skill_Response actorHasTriggeredOneSkill(Cmd.Skill_Response _response) { return null; }
    virtual protected  Cmd.Skill_Response.Target oneActorHasBeenTargedOneSkill(int skillid, int fromid, Cmd.Skill_Response.Target _target) { return null; }
    #endregion
}
