/*
 * Base flow for active skills. Start loads the sub-skill's ActiveSkillConfig, copies its
 * presentation fields into the attack config that the inherited SkillAttack stages read, and
 * begins the start action. When the action finishes, OnFinishAction passes on to the inherited
 * start-effect stage. Subclasses change single stages by overriding Init, OnStartAction or the
 * inherited hooks.
 */
using UnityEngine;

public class SkillActiveSkillNormal : SkillAttack
{
    protected ActiveSkillConfig m_ActiveSkillConfig = null;
    public SkillActiveSkillNormal()
        : base()
    {

    }
    
    void Start()
    {
        Init();
        OnStartAction();
    }
    public virtual void Init()
    {
        // _Data must hold a Cmd.Skill_Response, because the cast throws otherwise.
        _SkillData = (Cmd.Skill_Response)_Data;

        // skillIdx is mapped to a sub-skill ID, which is the key into the active-skill table.
        int subId = SkillLogic.GetSubSkillID(_SkillData.skillIdx);

        m_ActiveSkillConfig = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(subId);
        // A fresh NormalAttackConfig is filled from the active-skill config so the shared attack
        // stages play this skill's effects, sounds and camera shake.
        m_AttackConfig = new NormalAttackConfig();
        m_AttackConfig.ID = m_ActiveSkillConfig.ID;
        m_AttackConfig.StartEffect = m_ActiveSkillConfig.StartEffect;
        m_AttackConfig.StartDelay  = m_ActiveSkillConfig.StartDelay;
        m_AttackConfig.FlyEffect   = m_ActiveSkillConfig.FlyEffect;
        m_AttackConfig.FlySpeed    = m_ActiveSkillConfig.FlySpeed;
        m_AttackConfig.HitEffect   = m_ActiveSkillConfig.HitEffect;
        m_AttackConfig.HitAction   = m_ActiveSkillConfig.HitAction;
        m_AttackConfig.StartSound  = m_ActiveSkillConfig.StartSound;
        m_AttackConfig.HitSound    = m_ActiveSkillConfig.HitSound;
        m_AttackConfig.CameraShake = m_ActiveSkillConfig.CameraShake;
    }

    protected virtual void OnStartAction()
    {
        // "0" means the skill has no start action, so it goes straight to the effect stage.
        if (m_ActiveSkillConfig.StartAction == "0")
        {
            OnFinishAction();
            return;
        }
        if (!ActorUtility.IsActorAlive(_SkillData.uid))
        {
            OnFinishAction();
            return;
        }
        // A dead caster still continues to the effect stage, but a dead target ends the whole
        // skill.
        if (!ActorUtility.IsActorAlive(_SkillData.targetUid))
        {
            OnFinishSkill();
            return;
        }
        SkillStartActionInfo info = new SkillStartActionInfo();
        info._iFrom = _SkillData.uid;
        info._iTarget = _SkillData.targetUid;
        info._FinishCallBack = OnFinishAction;
        info._Efffect = m_ActiveSkillConfig.StartAction;
        info._iStartDelay = m_ActiveSkillConfig.ActionDelay;
        // The added component receives OnFinishAction as its callback, which lets the chain
        // continue once the action is done.
        SkillFuncStartAction action = this.gameObject.AddComponent<SkillFuncStartAction>();
        action.m_Info = info;
        
    }

    protected virtual void OnFinishAction()
    {
        OnStartEffect();
    }

    protected override void TriggerSkill()
    {
        //Do nothing:普通攻击无连锁技能
    }


}
