/*
 * Plays one normal attack as a chain of stages: start effect, flight, hit, then applying results.
 * Each stage is run by a component added to this GameObject, and that component's finish callback
 * starts the next stage. The server's skill reply, placed in _Data before Start, supplies the
 * attacker, the main target and the per-target results. Its sub-skill id selects the effect and
 * sound config, and a missing target object ends the skill early.
 */
using UnityEngine;

public class SkillAttack : SkillBase
{
    protected Cmd.Skill_Response _SkillData
    {
        get;
        set;
    }

    protected NormalAttackConfig m_AttackConfig;

    void Start()
    {
        // _Data must already hold a Cmd.Skill_Response when Start runs, or this cast or the next
        // line throws.
        _SkillData = (Cmd.Skill_Response)_Data;

        int _ParamID = SkillLogic.GetSubSkillID(_SkillData.skillIdx);
        m_AttackConfig = Singleton<ConfigMG>.Ins.m_NormalAttackTable.GetConfigByKey(_ParamID);

        OnStartEffect();
    }

    #region start effect
    protected virtual void OnStartEffect()
    {
        // A StartEffect of "0" or a dead attacker skips straight to the flight stage, while a
        // missing target object ends the whole skill here.
        if ("0" == m_AttackConfig.StartEffect)
        {
            OnFinishStartEffect();
            return;
        }
        //检测攻击者
        if (!ActorUtility.IsActorAlive(_SkillData.uid))
        {
            OnFinishStartEffect();
            return;
        }
        //检测攻击目标
        if (!ActorUtility.IsActorObjectExist(_SkillData.targetUid))
        {
            OnFinishSkill();
            return;
        }

        SkillStartInfo tempInfo = new SkillStartInfo();
        tempInfo._iFrom = _SkillData.uid;
        tempInfo._iTarget = _SkillData.targetUid;
        tempInfo._FinishCallBack = OnFinishStartEffect;
        tempInfo._iSound = m_AttackConfig.StartSound;
        tempInfo._Efffect = m_AttackConfig.StartEffect;
        tempInfo._iStartDelay = m_AttackConfig.StartDelay;

        // OnFinishStartEffect is handed to the component as its finish callback, so the chain
        // continues only when the component calls it.
        SkillFuncStartNormal tempComponent = this.gameObject.AddComponent<SkillFuncStartNormal>();
        tempComponent.m_Info = tempInfo;
    }

    protected virtual void OnFinishStartEffect()
    {
        OnStartFly();
    }
    #endregion

    #region fly
    protected virtual void OnStartFly()
    {
        // Flight is skipped, going straight to the hit stage, when there is no fly effect or the
        // speed is 0. The same attacker and target checks as the start stage follow.
        if ("0" == m_AttackConfig.FlyEffect || m_AttackConfig.FlySpeed == 0)
        {
            OnFinishFly();
            return;
        }
        if (!ActorUtility.IsActorAlive(_SkillData.uid))
        {
            OnFinishFly();
            return;
        }
        //检测攻击目标
        if (!ActorUtility.IsActorObjectExist(_SkillData.targetUid))
        {
            OnFinishSkill();
            return;
        }

        SkillFlyInfo tempInfo = new SkillFlyInfo();
        tempInfo._iFrom = _SkillData.uid;
        tempInfo._iTarget = _SkillData.targetUid;
        tempInfo._FinishCallBack = OnFinishFly;
        tempInfo._Efffect = m_AttackConfig.FlyEffect;
        tempInfo._iSpeed = m_AttackConfig.FlySpeed;
        tempInfo._TargetObejct = CombatSystem.Ins.getInstanceFromUid(_SkillData.targetUid);

        SkillFuncFlyNormal tempComponent = this.gameObject.AddComponent<SkillFuncFlyNormal>();
        tempComponent.m_Info = tempInfo;
    }

    protected virtual void OnFinishFly()
    {
        OnStartHit();
    }
    #endregion

    #region hit
    /// <summary>
    /// The hit stage makes no alive checks and lists every target uid. A CameraShake of 1 turns
    /// shaking on, and any other value turns it off.
    /// </summary>
    protected virtual void OnStartHit()
    {
        SkillHitInfo tempInfo = new SkillHitInfo();
        tempInfo._iFrom = _SkillData.uid;
        tempInfo._iTarget = _SkillData.targetUid;
        tempInfo._FinishCallBack = OnFinishHit;
        tempInfo._Efffect = m_AttackConfig.HitEffect;
        tempInfo._iSound = m_AttackConfig.HitSound;
        tempInfo._ActionName = m_AttackConfig.HitAction;
        tempInfo._CameraShake = (1 == m_AttackConfig.CameraShake) ? true : false;

        foreach (Cmd.Skill_Response.Target item in _SkillData.list)
        {
            tempInfo._TargetList.Add(item.uid);
        }

        SkillFuncHitNormal tempComponent = this.gameObject.AddComponent<SkillFuncHitNormal>();
        tempComponent.m_Info = tempInfo;
    }

    protected virtual void OnFinishHit()
    {
        OnAffect();
    }
    #endregion

    protected virtual void OnAffect()
    {
        foreach (Cmd.Skill_Response.Target item in _SkillData.list)
        {

            if (!ActorUtility.IsActorAlive(item.uid))
            {
                continue;
            }
            // A hitstate of 1 shows the dodge text and skips this target only; later targets
            // and the attacker's own trigger still run.
            if (1 == item.hitstate)
            {//免疫，闪避飘文字
                ClientLogic.Ins._combatUILogic.showCombatText(item.uid, string.Empty, CombatTextType.Dodge, EHeroAttackCombatTextType.EN_HACTT_Normal);

                continue;
            }
            else if (2 == item.hitstate)
            {//暴击震屏


                // A crit (hitstate 2) plays the configured crit sound and shakes the camera, then
                // still goes on to apply the value below.
                string dir = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
                string audioName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("CritSoundName").Value;
                SoundManager.Ins.PlayAudio(dir + "/" + audioName, false);


                CameraMove.Play(1);

            }
            // Type 201 makes no property change; its value is the skill index that CreateSkill
            // starts as a summon.
            if (201 == item.type)
            {//召唤
                CreateSkill(item);
            }
            else
            {
                CombatEventData _Data = new CombatEventData(item.type, item.value, _SkillData.uid, item.hitstate);

                SkillLogic.TriggerSkill(SkillTriggerType.Be_Affect, item.uid, _SkillData.uid);
                // 0 - value > 0 means the value is negative. For example, type 1 with value -120
                // also fires the damage-taken trigger, after the general be-affected trigger.
                if ((0 - item.value > 0) && (1 == item.type)) //  触发受到伤害
                {
                    SkillLogic.TriggerSkill(SkillTriggerType.Be_DamageHP, item.uid, _SkillData.uid);
                }

                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, item.uid, _Data);
            }
        }

        //触发技能
        TriggerSkill();

        OnFinishSkill();
    }

    /// <summary>
    /// Builds a new skill reply with the same attacker and main target, using the target's value as
    /// the skill index and its trigger list as the targets, then hands it to the skill logic.
    /// </summary>
    private void CreateSkill(Cmd.Skill_Response.Target _Target)
    {
        Cmd.Skill_Response temp = new Cmd.Skill_Response();
        temp.skillIdx = _Target.value;
        temp.uid = _SkillData.uid;
        temp.targetUid = _SkillData.targetUid;
        foreach (Cmd.Skill_Response.Target item in _Target.triggerlist)
        {
            temp.list.Add(item);
        }

        ClientLogic.Ins._skillLogic.createOneSkill(temp);
    }

    protected virtual void TriggerSkill()
    {//自身触发
        SkillLogic.TriggerSkill(SkillTriggerType.Attack_Affect, _SkillData.uid, _SkillData.targetUid);
    }
}
