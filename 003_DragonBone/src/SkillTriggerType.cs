/// <summary>
/// 技能触发类型
/// </summary>
public enum SkillTriggerType
{
    None,

    Active_Skill,

    Create_Actor,

    Attack_Affect,

    Actor_Die,

    Special_Passive_Skill,

    Be_Hit,

    Be_Affect,

    Be_DamageHP,

    /// <summary>
    /// Count is 9, one past the last trigger, Be_DamageHP.
    /// </summary>
    Count,
}
