/*
 * Creates skill components from server skill responses and provides the static target and cooldown
 * checks used around skill casting. CreateSkillLogic attaches the component and fills a table that
 * maps each SkillType to a component class. createOneSkill looks up the response's skill config,
 * sends special skills as an event, and for mapped types spawns a GameObject carrying the matching
 * SkillBase. The static helpers read the config tables through sub-skill ids and the combat actor
 * data, and TriggerSkill hands passive triggers to the actor's SkillTrigger.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillLogic : iCombatLogic
{
    private Dictionary<SkillType, Type> m_SkillTypeMap = new Dictionary<SkillType, Type>();

    public static SkillLogic CreateSkillLogic()
    {
        // Reuses an existing object named SkillLogic but always adds a new component, whose map
        // starts empty.
        GameObject _SkillLogicObj = GameObject.Find("SkillLogic");

        if (_SkillLogicObj == null)
        {
            _SkillLogicObj = new GameObject("SkillLogic");
        }

        SkillLogic _Logic = _SkillLogicObj.AddComponent<SkillLogic>();
        _Logic.Init();
        return _Logic;
    }

    public void Init()
    {
        // Dictionary.Add throws on a repeated key, so Init must run only once per instance.
        m_SkillTypeMap.Add(SkillType.SkillAttack, typeof(SkillAttack));
        m_SkillTypeMap.Add(SkillType.ActiveSkillNormal, typeof(SkillActiveSkillNormal));
        m_SkillTypeMap.Add(SkillType.ActiveSkillTriggerBuff, typeof(SkillActiveSkillTriggerBuff));
        m_SkillTypeMap.Add(SkillType.ActiveSkillTriggerSceneBuff, typeof(SkillActiveSkillTriggerSceneBuff));
        m_SkillTypeMap.Add(SkillType.ActiveSkillTwice, typeof(SkillActiveSkillTwice));
        m_SkillTypeMap.Add(SkillType.ActiveSkillThreeTimes, typeof(SkillActiveSkillThreeTimes));
        m_SkillTypeMap.Add(SkillType.ActiveSkillToMultiply, typeof(SkillActiveSkillToMultiply));
        m_SkillTypeMap.Add(SkillType.ActiveSpecialSkill, typeof(SkillSpecial));
        m_SkillTypeMap.Add(SkillType.PassiveSkill, typeof(PassiveSkill));
        
        m_SkillTypeMap.Add(SkillType.ActiveSkillImpact, typeof(SkillActiveSkillImpact));
        m_SkillTypeMap.Add(SkillType.ActiveSkillTamp, typeof(SkillActiveSkillTamp));
        m_SkillTypeMap.Add(SkillType.ActiveSkillSpiderQueen, typeof(SkillActiveSkillSpiderQueen));

        m_SkillTypeMap.Add(SkillType.ActiveSkillRevive, typeof(SkillActiveSkillRevive));
        m_SkillTypeMap.Add(SkillType.ActiveSkillEagleArrow, typeof(SkillActiveSkillEagleArrow));
        m_SkillTypeMap.Add(SkillType.ActiveSkillHemophagia, typeof(SkillActiveSkillHemophagia));
        m_SkillTypeMap.Add(SkillType.ActiveSkillFlashAttack, typeof(SkillActiveSkillFlashAttack));

        // 天启之风 强化
        m_SkillTypeMap.Add(SkillType.ActiveSkillCritAccTargetHP, typeof(SkillActiveSkillCritAccTargetHP));
        // 蜘蛛强化天启之风
        m_SkillTypeMap.Add(SkillType.ActiveSkillStrength140056001, typeof(SkillActiveSkillStrength140056001));
    }

    // 创建一个技能
    public void createOneSkill(Cmd.Skill_Response _SkillData)
    {
        SkillMainConfig _MainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_SkillData.skillIdx);
        SkillType _SkillType = (SkillType)(_MainConfig.SkillType);

        if (_SkillType == SkillType.ActiveSpecialSkill)
        {
            // Special skills create no component here; they go out as an Actor_Cast_Special_Skill
            // event together with their config.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Cast_Special_Skill, _SkillData.uid, _MainConfig);
            return;
        }

        if (!m_SkillTypeMap.ContainsKey(_SkillType))
        {
            return;
        }

        // 创建一个对象
        GameObject _SkillObj = new GameObject("Skill" + _SkillData.skillIdx);

        SkillBase _Skill = (SkillBase)_SkillObj.AddComponent(m_SkillTypeMap[_SkillType]);

        // _Data is set after AddComponent returns, so it is not yet available in the skill's
        // Awake, only from Start onward.
        _Skill._Data = _SkillData;
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Be_Attacked, _SkillData.targetUid, _SkillData);
        Singleton<PreventCheat>.Ins.Save(_SkillData);
    }

    public static void TriggerSkill(SkillTriggerType _Type, int _TrigerUserID, int _SourceUserID)
    {
        if( !ActorUtility.IsActorExist(_TrigerUserID) )
        {
            return ;
        }
            
        SkillTrigger _Trigger = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_TrigerUserID]._SkillTrigger;

        // The triggering actor is passed as the caster, and the source actor as the trigger user,
        // of SkillTrigger.TriggerSkill.
        _Trigger.TriggerSkill((int)_Type, _TrigerUserID, _SourceUserID);
    }


    public static int GetSubSkillID(int _SkillID)
    {
        return Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_SkillID).SubSkillID;
    }

    // 获取角色的默认技能是否是远程攻击
    public static bool IsLongRangeAttack(int _iActorID)
    {
        // The first entry of _SkillsList is taken as the default skill, and any nonzero FlySpeed
        // of its normal attack counts as ranged.
        int _SkillID = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iActorID]._SkillsList[0];
        _SkillID = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_SkillID).SubSkillID;

        return (Singleton<ConfigMG>.Ins.m_NormalAttackTable.GetConfigByKey(_SkillID).FlySpeed == 0) ? false : true;
    }

    // 根据技能ID获取技能CD
    public static int GetActiveSkillCD(int iSkillID)
    {
        int iSubID = GetSubSkillID(iSkillID);
        return Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(iSubID).Cool;
    }

    // 检查并调整攻击目标
    public static bool CheckAndAdjustAttackTarget(ref int iFrom, ref int iTarget)
    {
        if (!ActorUtility.IsActorAlive(iFrom))
        {
            return false;
        }

        // The rule is found through a chain: the actor's config id, then its DefaultAttackID, then
        // that skill's sub-skill id, then the normal attack's SelectObject. iActorID holds each
        // step in turn.
        int iActorID = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iFrom]._OriginDatas._ConfigId;
        iActorID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(iActorID).DefaultAttackID;
        
        iActorID = GetSubSkillID(iActorID);
        int iDefaultSkillType = Singleton<ConfigMG>.Ins.m_NormalAttackTable.GetConfigByKey(iActorID).SelectObject;

        // SelectObject 3 retargets to the caster and succeeds before the target's life is checked,
        // so a dead target still yields true.
        if (iDefaultSkillType == 3)
        {
            iTarget = iFrom;
            return true;
        }

        if (!ActorUtility.IsActorAlive(iTarget)) //目标死亡时有客户端自己找
        {
            return false;
        }

        // SelectObject 1 needs IsSameTeamActor to return 0, and SelectObject 2 needs it to return
        // 1; any other SelectObject value fails.
        if (iDefaultSkillType == 1)
        {
            if (ActorUtility.IsSameTeamActor(iFrom, iTarget) == 0)
            {
                return true;
            }
            return false;
        }
        else if (iDefaultSkillType == 2)
        {
            if (ActorUtility.IsSameTeamActor(iFrom, iTarget) == 1)
            {
                return true;
            }
            return false;
        }

        return false;
    }

    // 检查并调整玩家主动技能攻击的目标
    public static bool CheckAndAdjustSkillTarget(int iSkillID, ref int iFrom, ref int iTarget)
    {
        if (!ActorUtility.IsActorAlive(iFrom))
        {
            return false;
        }

        // The rules are the same as in CheckAndAdjustAttackTarget, but SelectObject comes from the
        // active skill table entry of iSkillID's sub-skill instead of from the actor's default
        // attack.
        int iSkillSubID = GetSubSkillID(iSkillID);
        int iSkillType = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(iSkillSubID).SelectObject;

        if (iSkillType == 3)
        {
            iTarget = iFrom;
            return true;
        }

        if (!ActorUtility.IsActorAlive(iTarget)) //目标死亡时有客户端自己找
        {
            return false;
        }

        if (iSkillType == 1)
        {
            if (ActorUtility.IsSameTeamActor(iFrom, iTarget) == 0)
            {
                return true;
            }
            return false;
        }
        else if (iSkillType == 2)
        {
            if (ActorUtility.IsSameTeamActor(iFrom, iTarget) == 1)
            {
                return true;
            }
            return false;
        }

        return false;
    }
}
