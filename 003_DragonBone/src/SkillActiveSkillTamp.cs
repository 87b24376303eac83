/*
 * Start action for a skill where the caster jumps to the first entry in the response list rather
 * than to targetUid, using SkillTampFuncStartAction. The StartAction "0" check from the base
 * version is not made here.
 */
using System;
using System.Linq;
using UnityEngine;

public class SkillActiveSkillTamp : SkillActiveSkillNormal
{
    public SkillActiveSkillTamp()
        : base()
    {

    }
    protected override void OnStartAction()
    {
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


        // More than one entry only logs an error, and the first entry is still used.
        if (_SkillData.list.Count > 1 || _SkillData.list.Count < 0)
        {
            DebugEx.Error("Error Config with Tamp.");
        }

        // The list must hold at least one entry, because index 0 is read without a check.
        int iBackTargetId = _SkillData.list[0].uid;

        SkillStartActionInfo info = new SkillStartActionInfo();
        info._iFrom = _SkillData.uid;
        info._iTarget = iBackTargetId;
        info._FinishCallBack = OnFinishAction;
        info._Efffect = m_ActiveSkillConfig.StartAction;
        info._iStartDelay = m_ActiveSkillConfig.ActionDelay;

        // This component jumps the caster toward the chosen target and then calls OnFinishAction
        // after ActionDelay.
        SkillTampFuncStartAction action = this.gameObject.AddComponent<SkillTampFuncStartAction>();
        action.m_Info = info;

    }
}
