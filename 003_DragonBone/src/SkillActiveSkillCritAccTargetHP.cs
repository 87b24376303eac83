/*
 * Applies an active skill's per-target results and treats low-HP targets as critical hits. Each
 * living target in the response list is handled in order. A dodge shows dodge text and skips that
 * target. A server crit plays the crit sound and camera move. Any other hit on a target at or
 * below 20% of max HP is doubled and marked as a crit, and then the trigger and property-change
 * events are sent.
 */
using UnityEngine;

public class SkillActiveSkillCritAccTargetHP : SkillActiveSkillNormal
{
    //朗基努斯之裁决 触发暴击
    public SkillActiveSkillCritAccTargetHP()
        : base()
    {
    }

    protected override void OnAffect()
    {
        bool dodged = false;
        foreach (Cmd.Skill_Response.Target skillTarget in _SkillData.list)
        {
            if(!ActorUtility.IsActorAlive(skillTarget.uid))
            {
                continue;
            }
            // A dodge skips that target; the skill ends once the whole list has been
            // processed.
            if (skillTarget.hitstate == 1)
            {
                ClientLogic.Ins._combatUILogic.showCombatText(skillTarget.uid, string.Empty, CombatTextType.Dodge);
                dodged = true;
                continue;
            }
            if (skillTarget.hitstate == 2)
            {
                string direc = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(SettingConfigKey.WaveDirectory).Value;
                string soundName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(SettingConfigKey.CritSoundName).Value;
                SoundManager.Ins.PlayAudio(direc + "/" + soundName);
                CameraMove.Play(1);
            }
            else
            {
                ActorData data = DataCenter.Ins.m_CombatData.m_CombatActorDatas[skillTarget.uid];
                int iCurHP = data._HP;
                int iMaxHP = data._MaxHP;
                DebugEx.DDebug("HP:" + iCurHP + " " + iMaxHP);
                // For example, max HP 1000 gives a threshold of 200. A target at 200 HP has its
                // value doubled, say from -300 to -600, and hitstate is set to 2. The entry in
                // _SkillData.list itself is changed.
                if (iCurHP <= iMaxHP * 0.2)
                {
                    skillTarget.value *= 2;//加倍
                    skillTarget.hitstate = 2;
                }
            }

            SkillLogic.TriggerSkill(SkillTriggerType.Be_Affect, skillTarget.uid, _SkillData.uid);
            // Be_DamageHP fires only for negative values of HP-type entries, so heals and other
            // attributes only trigger Be_Affect.
            if(skillTarget.value < 0 && skillTarget.type == (int)AllAttributeType.HP)
            {
                SkillLogic.TriggerSkill(SkillTriggerType.Be_DamageHP, skillTarget.uid, _SkillData.uid);
            }
            CombatEventData cData = new CombatEventData(skillTarget.type, skillTarget.value, _SkillData.uid,skillTarget.hitstate);
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, skillTarget.uid, cData);
        }
        // OnFinishSkill is called from this method only when at least one target dodged.
        if (dodged)
        {
            OnFinishSkill();
        }
    }
}
