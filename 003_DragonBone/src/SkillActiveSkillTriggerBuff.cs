/*
 * The affect stage expands TriggerBuff entries into buff attachments, applies every other entry as
 * a property change, and then ends the skill.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillActiveSkillTriggerBuff : SkillActiveSkillNormal
{
    public SkillActiveSkillTriggerBuff()
        : base()
    {

    }

    protected override void OnAffect()
    {
        // Dead targets are skipped; only TriggerBuff entries are expanded into buffs.
        foreach (Cmd.Skill_Response.Target buff in _SkillData.list)
        {
            if (!ActorUtility.IsActorAlive(buff.uid))
            {
                continue;
            }
            if(buff.type == (int)AllAttributeType.TriggerBuff)
            {
                // The entry's value is the buff ID, and its trigger list holds the buffs to
                // attach.
                TriggerBuff(buff.value, buff.triggerlist);
            }
            else
            {
                CombatEventData cData = new CombatEventData(buff.type, buff.value, _SkillData.uid, buff.hitstate);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, buff.uid, cData);
            }
        }
        OnFinishSkill();
    }


    /// <summary>
    /// Walks the nested trigger lists recursively; nested TriggerBuff entries use their own value
    /// as the buff ID.
    /// </summary>
    private void TriggerBuff(int iBuffID, List<Cmd.Skill_Response.Target> _List)
    {
        // A null list ends this branch of the recursion.
        if (_List == null)
            return;

        foreach (Cmd.Skill_Response.Target buff in _List)
        {
            if (buff.type == (int)AllAttributeType.TriggerBuff)
            {
                TriggerBuff(buff.value, buff.triggerlist);
            }
            else
            {
                // Each leaf becomes a buff on its own uid, tagged with the nearest enclosing
                // TriggerBuff's value. For example, TriggerBuff 7 holding HP -10 on uid 5 attaches
                // buff 7 with HP -10 to actor 5. Liveness is not checked for nested uids.
                BuffInfo info = new BuffInfo();
                info._iTo = buff.uid; ;
                info._Type = (AllAttributeType)buff.type;
                info._iValue = buff.value;
                info._iBuffID = iBuffID;
                info._iFrom = _SkillData.uid;
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Attach_Buff, info._iTo, info);
            }
        }
    }
}
