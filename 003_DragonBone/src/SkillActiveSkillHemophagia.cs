/*
 * After the base affect stage applies all target values, heals the caster by a tenth of each
 * HP-type entry.
 */
using UnityEngine;

public class SkillActiveSkillHemophagia : SkillActiveSkillNormal
{
    public SkillActiveSkillHemophagia()
        : base()
    {

    }

    protected override void OnAffect()
    {
        base.OnAffect();

        foreach (Cmd.Skill_Response.Target skillTarget in _SkillData.list)
        {
            if (skillTarget.type == (int)AllAttributeType.HP)
            {
                // For example, -250 damage gives 25.0, sent as 25 to the caster with hit state 0.
                // Positive HP entries give negative results.
                float iRecover = skillTarget.value * -0.1f;
                CombatEventData cData = new CombatEventData(skillTarget.type, (int)iRecover, _SkillData.uid,0);

                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, _SkillData.uid, cData);
            }
        }
    }
}
