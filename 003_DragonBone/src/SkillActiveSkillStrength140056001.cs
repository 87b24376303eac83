/*
 * Swaps one skill ID for another on the caster. If skill 140056001 is removed from the actor's
 * trigger list, 140056004 is added and the first cooldown entry with the old ID takes the new ID.
 * Only SkillId changes, so that entry's other cooldown fields carry over.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillActiveSkillStrength140056001 : SkillBase
{
    public SkillActiveSkillStrength140056001()
        : base()
    {

    }

    void Start()
    {
        Cmd.Skill_Response skillActionData = (Cmd.Skill_Response)_Data;
        int iTargetUId = skillActionData.uid;
        // The response uid is both the caster and the actor whose skills change. If it no longer
        // exists, nothing happens.
        if (!ActorUtility.IsActorExist(iTargetUId))
            return;

        SkillTrigger skillTrigger = DataCenter.Ins.m_CombatData.m_CombatActorDatas[iTargetUId]._SkillTrigger;
        DebugEx.DDebug("Del Skill " + 140056001);
        // The swap only happens when DelSkill reports a removal, so a second run finds no old
        // skill and changes nothing.
        if (skillTrigger.DelSkill(140056001))
        {
            skillTrigger.AddSkill(140056004);
            List<SkillCDData> skillCDData = DataCenter.Ins.m_CombatData.m_CombatActorDatas[iTargetUId]._SkillCDList;
            foreach (SkillCDData data in skillCDData)
            {
                if (data.SkillId == 140056001)
                {
                    data.SkillId = 140056004;
                    break;
                }
            }
        }
    }
}
