/*
 * The fly stage becomes an impact action event on the caster, with OnFinishFly as the callback
 * that moves the skill on.
 */
using UnityEngine;

public class SkillActiveSkillImpact : SkillActiveSkillNormal
{
    public SkillActiveSkillImpact()
        : base()
    {

    }

    protected override void OnStartFly()
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Impact, _SkillData.uid, null, OnFinishFly);
    }

}
