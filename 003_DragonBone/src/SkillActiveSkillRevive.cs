/*
 * Revives an ally. Init replaces the server target with PreDecitionLogic.FindReviveTarget's choice
 * and ends the skill at once when that returns 0. The start action does not require the target to
 * be alive. The hit stage runs SkillFuncRevive on that single target, and the affect stage sends a
 * revive event and plays a bound effect on it.
 */
using UnityEngine;

public class SkillActiveSkillRevive : SkillActiveSkillNormal
{
    public SkillActiveSkillRevive()
        : base()
    {
    }

    public override void Init()
    {
        base.Init();

        // The server-sent targetUid is overwritten. A result of 0 means no target was found.
        _SkillData.targetUid = PreDecitionLogic.FindReviveTarget(_SkillData.uid);
        if (_SkillData.targetUid == 0)
        {
            OnFinishSkill();
        }
    }

    protected override void OnStartAction()
    {
        // With no target, Init has already finished the skill, so no action is started.
        if (_SkillData.targetUid == 0)
        {
            return;
        }
        if (m_ActiveSkillConfig.StartAction == "0")
        {
            OnFinishAction();
            return;
        }
        // Unlike the base version, there is no check that the target is alive here.
        if (!ActorUtility.IsActorAlive(_SkillData.uid))
        {
            OnFinishAction();
            return;
        }
        SkillStartActionInfo info = new SkillStartActionInfo();
        info._iFrom = _SkillData.uid;
        info._iTarget = _SkillData.targetUid;
        info._FinishCallBack = OnFinishAction;
        info._Efffect = m_ActiveSkillConfig.StartAction;
        info._iStartDelay = m_ActiveSkillConfig.ActionDelay;
        SkillFuncStartAction action = this.gameObject.AddComponent<SkillFuncStartAction>();
        action.m_Info = info;

    }

    protected override void OnStartHit()
    {
        // The hit info lists only the revive target, and camera shake is on only when CameraShake
        // equals 1.
        SkillHitInfo info = new SkillHitInfo();
        info._iFrom = _SkillData.uid;
        info._iTarget = _SkillData.targetUid;
        info._FinishCallBack = OnFinishHit;
        info._Efffect = m_AttackConfig.HitEffect;
        info._iSound = m_AttackConfig.HitSound;
        info._ActionName = m_AttackConfig.HitAction;
        info._CameraShake = (m_AttackConfig.CameraShake == 1);
        info._TargetList.Add(_SkillData.targetUid);
        SkillFuncRevive action = this.gameObject.AddComponent<SkillFuncRevive>();
        action.m_Info = info;
    }

    protected override void OnAffect()
    {
        // The revive event is addressed to the target and also carries the target's uid as its
        // data.
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Revive, _SkillData.targetUid, _SkillData.targetUid);
        PlayEffect();
    }

    private void PlayEffect()
    {
        EffectMG.BindInfo info;
        info = new EffectMG.BindInfo();
        info._iDir = 0;
        info._BindObject = CombatSystem.Ins.getInstanceFromUid(_SkillData.targetUid);
        // A fixed effect ID is bound to the revived actor with direction 0.
        EffectMG.Ins.PlayEffectArray("220055002", info, EffectStyle.Play_Effect_File_Bind_Object);
    }
}
