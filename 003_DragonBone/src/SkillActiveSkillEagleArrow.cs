/*
 * Adds bonus damage at the start of the hit stage. This happens only when the caster's AI state
 * machine holds a type-15 buff that is a BuffStateEagleArrow and whose AttackTarget accepts the
 * caster's uid.
 */
using UnityEngine;

public class SkillActiveSkillEagleArrow : SkillAttack
{
    public SkillActiveSkillEagleArrow()
        : base()
    {
    }

    /// <summary>
    /// 根据场中圣痕之傲羿技能的存在 心愿的最开始伤害附带5%当前生命值的追加伤害
    /// </summary>
    protected override void OnStartHit()
    {
        base.OnStartHit();
        AIActor actor = AIMG.ListOfAI[_SkillData.uid];
        if (actor.StateMachine.CheckHasBuffByType(15) == null)
            return;
        BuffStateEagleArrow buffEagle = actor.StateMachine.CheckHasBuffByType(15) as BuffStateEagleArrow;
        if (buffEagle.AttackTarget(_SkillData.uid))
        {
            foreach (Cmd.Skill_Response.Target skillTarget in _SkillData.list)
            {
                if (skillTarget.uid == _SkillData.targetUid)
                {
                    // The bonus is 5% of the primary target's current HP, truncated. For example,
                    // HP 1234 gives 61, so a value of -200 becomes -261. Only the entry whose uid
                    // equals targetUid is changed.
                    int extraHurt = (int)(DataCenter.Ins.m_CombatData.m_CombatActorDatas[skillTarget.uid]._HP * 0.05f);
                    skillTarget.value -= extraHurt;
                }
            }
        }
    }
}
