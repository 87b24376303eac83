/*
 * Keeps an actor's skill ids grouped by trigger type and asks the server to cast them when a
 * trigger fires. InitTriggerList must run before the other methods, which index _TriggerList
 * directly. AddSkill picks each skill's slot from its main config. TriggerSkill walks one slot,
 * rolls each skill's condition, resolves its target and sends a Skill_Request.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillTrigger
{
    public List<int>[] _TriggerList { get; set; }

    public void InitTriggerList(List<RoleSkillData> _Skills)
    {
        // There are nine slots, indexed by SkillTriggerType values; a type number outside 0 to 8
        // throws IndexOutOfRangeException.
        _TriggerList = new List<int>[9];

        for (int i = 0; i < _TriggerList.Length; ++i)
        {
            _TriggerList[i] = new List<int>();
        }

        foreach (RoleSkillData _Skill in _Skills)
        {
            int _SkillID = _Skill.SkillId;

            if (_SkillID == 0)
            {
                continue;
            }

            AddSkill(_SkillID);
        }
    }

    public void AddSkill(int iSkillID)
    {
        SkillMainConfig _MainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(iSkillID);

        // Relies on enum order: every type from ActiveSkillNormal up to, but not including,
        // PassiveSkill counts as active, except ActiveSpecialSkill. Types outside these branches
        // are not registered.
        if (_MainConfig.SkillType >= (int)SkillType.ActiveSkillNormal && _MainConfig.SkillType < (int)SkillType.PassiveSkill && _MainConfig.SkillType != (int)SkillType.ActiveSpecialSkill) //主动常规技能
        {
            _TriggerList[(int)SkillTriggerType.Active_Skill].Add(iSkillID);
        }
        else if (_MainConfig.SkillType == (int)SkillType.PassiveSkill)
        {
            PassiveSkillConfig _PassiveConfig = Singleton<ConfigMG>.Ins.m_PassiveSkillTable.GetConfigByKey(_MainConfig.SubSkillID);
            // A passive skill goes to the slot named by its config's TriggerType, which must lie
            // in 0 to 8. The same id can be added more than once.
            _TriggerList[_PassiveConfig.TriggerType].Add(iSkillID);
        }
        else if (_MainConfig.SkillType == (int)SkillType.ActiveSpecialSkill)
        {
            _TriggerList[(int)SkillTriggerType.Actor_Die].Add(iSkillID);
        }
    }

    /// <summary>
    /// Removes one occurrence of the id from the first slot that holds it and returns true, or
    /// returns false if no slot has it.
    /// </summary>
    public bool DelSkill(int iSkillID)
    {
        foreach (List<int> _IDList in _TriggerList)
        {
            for (int i = 0; i < _IDList.Count; ++i)
            {
                if (_IDList[i] == iSkillID)
                {
                    _IDList.Remove(iSkillID);
                    return true;
                }
            }
        }

        return false;
    }

	public List<int> GetActiveSkill()
	{
        // There is no null check here, so unlike GetPassiveSkill this throws if InitTriggerList
        // has not run.
        return _TriggerList[(int)SkillTriggerType.Active_Skill];
	}

    public List<int> GetPassiveSkill()
    {
        return _TriggerList != null ? _TriggerList[(int)SkillTriggerType.Special_Passive_Skill] : null;
    }

    public void TriggerSkill(int _Type, int _CastUserID, int _TriggerUserID)
    {
        if (_TriggerList == null)
		{
			return;
		}
        
        List<int> _IDList = _TriggerList[_Type];

        foreach (int _SkillID in _IDList)
        {
            SkillMainConfig _MainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_SkillID);
			// Every id in the slot is read as a passive skill through its SubSkillID, so each one
			// needs an entry in the passive skill table.
			PassiveSkillConfig _cfg = Singleton<ConfigMG>.Ins.m_PassiveSkillTable.GetConfigByKey(_MainConfig.SubSkillID);
            
            if (!CheckCondition(_cfg.Condition, _cfg.TrigerParam))
			{
                continue;
			}
                
			Cmd.Skill_Request _Skill = new Cmd.Skill_Request();
            _Skill.skillIdx = _SkillID;
            _Skill.uid = _CastUserID;

            // Being_Hit aims at the trigger user, while Self and Others both aim at the caster;
            // any other target type skips this skill.
            if (_MainConfig.Target == (int)TargetType.Being_Hit)
            {
                _Skill.targetUid = _TriggerUserID;
            }
            else if (_MainConfig.Target == (int)TargetType.Self)
            {
                _Skill.targetUid = _CastUserID;
            }
            else if (_MainConfig.Target == (int)TargetType.Others)
            {
                _Skill.targetUid = _CastUserID;
            }
            else
            {
                continue;
            }
            if (!ActorUtility.IsActorAlive(_Skill.targetUid))
            {
                continue;
            }

            BaseMonoMG<NetMG>.Ins.SendToSrv<Cmd.Skill_Request>(Net.NetProtocol.CP_ROLE_SKILL, _Skill);
        }
    }

    private bool CheckCondition(int _iCondition, int _iParam)
    {
        switch ((SkillConditionType)_iCondition)
        {
            case SkillConditionType.Rate: return CheckRate(_iParam);
            default: return true;
        }
    }

	private bool CheckRate(int _Param)
	{
		// Random.Range with int arguments excludes the maximum, so rand runs from 0 to 1000. The
		// check passes when rand <= _Param: 300 gives 301 chances in 1001, about 30%, while 1000
		// or more always passes and a value below 0 never does.
		int rand = Random.Range(0, 1001);

		if (rand > _Param)
		{
			return false;
		}

		return true;
	}



}
