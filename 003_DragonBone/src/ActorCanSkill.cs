/*
 * Adds skill scheduling on top of the impact layer. It handles two events, preparing a skill and
 * playing a skill, and each one has its own reused action. Either handler sets that action as
 * current and enters it with this actor paired with the event parameter.
 */
using UnityEngine;


public class ActorCanSkill : ActorCanImpact
{
    /// <summary>
    /// The two actions are separate instances, so preparing and playing keep separate action
    /// objects.
    /// </summary>
    protected ActionPlaySkill m_PlaySkillAction = new ActionPlaySkill();
    protected ActionPrepareSkill m_PrepareSkillAction = new ActionPrepareSkill();

    public ActorCanSkill()
    {

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        //执行放技能事件
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Play_Skill, new m_EventCarryOnFunc(CarryOnPlaySkillActionCmd));

        //执行预备技能事件
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Prepare_Skill, new m_EventCarryOnFunc(CarryOnPrepareSkillActionCmd));
    }

    #region 放技能调度
    // 执行放技能(挂技能特效)
    protected void CarryOnPlaySkillActionCmd(object _Param)
    {
        m_CurAction = m_PlaySkillAction;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }

    // 执行预备技能
    protected void CarryOnPrepareSkillActionCmd(object _Param)
    {
        m_CurAction = m_PrepareSkillAction;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }
    #endregion
}
