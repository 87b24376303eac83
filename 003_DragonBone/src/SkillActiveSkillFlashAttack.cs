/*
 * Same start-action checks as SkillActiveSkillNormal.OnStartAction, but the opening action runs
 * through SkillFuncStartFlashAction instead of SkillFuncStartAction.
 */
using UnityEngine;

public class SkillActiveSkillFlashAttack : SkillActiveSkillNormal
{
    public SkillActiveSkillFlashAttack()
        : base()
    {
    }

    protected override void OnStartAction()
    {
        // StartAction "0" means no action and a dead caster skips to the effect stage, but a dead
        // target ends the whole skill.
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
        // The component is added to this skill's own GameObject and receives OnFinishAction as its
        // finish callback, with ActionDelay as its start delay.
        SkillFuncStartFlashAction action = this.gameObject.AddComponent<SkillFuncStartFlashAction>();
        action.m_Info = info;
    }
}
