/*
 * Keeps one lazily created component that holds a per-uid record of special skills and routes
 * skill events to those records. PlaySkill is the entry point: the two special-trigger skill types
 * are built into a VirtualServerSpecialSkill from the current config and ids, added to the
 * caster's record when the skill listens, and then fired. Every other skill type goes to the base
 * class. Cast and target events from the base class are passed to the matching record by uid, and
 * null comes back when there is none. Other helpers pick affected actors through a Lua range
 * function, run the first target-selection step, and send a response out through VirtualServer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public class ChainedVirtualServer : VirtualServerSkill
{
    private static ChainedVirtualServer _instance;
    /// <summary>
    /// Keyed by actor uid. Entries are only added, in addedSkToActor; nothing in this class removes
    /// one, and actorHasBeenDie only tells the record.
    /// </summary>
    public Dictionary<int, VirtualServerSkillActor> _virtualActors = new Dictionary<int, VirtualServerSkillActor>();

    /// <summary>
    /// The first access creates a new GameObject carrying this component. OnDestroy clears the
    /// field, so the next access builds a fresh instance with an empty dictionary.
    /// </summary>
    public static ChainedVirtualServer Ins
    {
        get
        {
            if (_instance == null)
            {
                GameObject gameObject = new GameObject("ChainedVirtualServer");
                _instance = gameObject.AddComponent<ChainedVirtualServer>();
            }
            return _instance;
        }
    }

    public void OnDestroy()
    {
        _instance = null;
    }

    /// <summary>
    /// Get-or-create: the first skill for a uid makes its record, and later skills for that uid are
    /// added to the same record.
    /// </summary>
    public void addedSkToActor(int uid, VirtualServerSpecialSkill vs)
    {
        VirtualServerSkillActor vsa;
        if (!_virtualActors.ContainsKey(uid))
        {
            vsa = new VirtualServerSkillActor();
            vsa.uid = uid;
            _virtualActors.Add(uid, vsa);
        }
        else
        {
            vsa = _virtualActors[uid];
        }
        vsa.addOneVirtualServerSpecialSkill(vs);
    }

    /// <summary>
    /// Unknown uids are ignored, and a known uid keeps its record after this call.
    /// </summary>
    public void actorHasBeenDie(int uid)
    {
        if (_virtualActors.ContainsKey(uid))
        {
            VirtualServerSkillActor vsa = _virtualActors[uid];
            vsa.actorIsDied();
        }
    }

    public void removeSpecialSkill(int uid, int skillid)
    {
        if (_virtualActors.ContainsKey(uid))
        {
            VirtualServerSkillActor vsa = _virtualActors[uid];
            vsa.removeSpecialSkill(skillid);
        }
    }

    /// <summary>
    /// The lookup uses the caster's uid, and callers get null when that caster has no record.
    /// </summary>
    protected override Cmd.Skill_Response actorHasTriggeredOneSkill(Cmd.Skill_Response _response)
    {
        if (_virtualActors.ContainsKey(_response.uid))
        {
            VirtualServerSkillActor vsa = _virtualActors[_response.uid];
            return vsa.actorHasCastOneSkill(_response);
        }
        return null;
    }
    
    /// <summary>
    /// The lookup uses the target's uid, not fromid, so only targets that have a record can change
    /// the target entry.
    /// </summary>
    protected override Cmd.Skill_Response.Target oneActorHasBeenTargedOneSkill(int skillid, int fromid, Cmd.Skill_Response.Target _target)
    {
        if (_virtualActors.ContainsKey(_target.uid))
        {
            VirtualServerSkillActor vsa = _virtualActors[_target.uid];
            return vsa.actorHasTargedOneSkill(skillid, fromid, _target);
        }
        return null;
    }

    public override void PlaySkill()
    {
        if (m_MainConfig.SkillType == (int)SkillLogicType.SpecialTrigger ||
            m_MainConfig.SkillType == (int)SkillLogicType.TargedSpecialTrigger)
        {
            VirtualServerSpecialSkill specialSk = new VirtualServerSpecialSkill();
            specialSk.m_MainConfig = m_MainConfig;
            specialSk.initializeWithConfig(m_MainConfig);
            specialSk.m_uiSkillID = m_uiSkillID;
            specialSk.m_uiFromID = m_uiFromID;
            specialSk.m_uiTargetID = m_uiTargetID;

            // Only listened skills are stored, so later cast or target events can reach them;
            // ontrigger runs in both cases.
            if (specialSk.isListened())
            {
                //do add sk in the virtual server
                addedSkToActor(m_uiFromID, specialSk);
            }

            specialSk.ontrigger();
        }
        else
        {
            base.PlaySkill();
        }
    }
    
    /// <summary>
    /// Builds the Lua arguments as [0] caster id, [1] a 1-based table of candidate ids and [2]
    /// inParam parsed as an int. Only "Circle" sets a Lua function. For example, _ActorArray {7, 9}
    /// with inParam "5" sends (fromid, {1:7, 2:9}, 5). The result is null when the call fails or
    /// returns null.
    /// </summary>
    public int[] getAffectActors(int fromid, string typeAffect, int[] _ActorArray, string inParam)
    {
        string strLuaFun = null;
        object[] newParams = null;
        switch (typeAffect)
        {
            case "Circle":
                newParams = new object[3];
                newParams[0] = fromid;
                newParams[2] = int.Parse(inParam);
                strLuaFun = "Range/Circle_GetActorInRange";
                break;
            default:
                break;
        }
        HybridDictionary _actorList = new HybridDictionary();
        for (int i = 0; i < _ActorArray.Length; ++i )
        {
            // The keys start at 1 to match Lua's 1-based table indexing.
            _actorList[i + 1] = _ActorArray[i];
        }
        newParams[1] = _actorList;
        bool isSucc = false;
        object[] retsAllThungs = CsLua.CallLuaFun(strLuaFun, out isSucc, newParams);
        if (!isSucc || retsAllThungs == null)
        {
            return null;
        }
        // Only the first Lua return value is read.
        int[] retVals= ParseLuaReturn(retsAllThungs[0]);
        return retVals; 
    }  
    
    /// <summary>
    /// Loads the skill's main config by id and runs the base first selection step for the given
    /// caster.
    /// </summary>
    public int[] _SP_SelectTarget(int skillid, int actorCastid)
    {
        SkillMainConfig mSkillMainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(skillid);
        return SkillStep1_SelectTarget(actorCastid,mSkillMainConfig);
    }

    public void sendToClient(Cmd.Skill_Response _Response)
    {
        byte[] _mSkillBuffer = null;
        ProtoBuf.SerializerFunc.Serialize(ref _mSkillBuffer, _Response);
        // The message goes out through VirtualServer under CP_ROLE_SKILL_BC.
        VirtualServer.sendMsg<Cmd.Skill_Response>(Net.NetProtocol.CP_ROLE_SKILL_BC, _Response);
    }
}
