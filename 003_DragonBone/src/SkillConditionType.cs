/// <summary>
/// 技能条件类型
/// </summary>
public enum SkillConditionType
{
    /// <summary>
    /// None is 0, meaning no condition.
    /// </summary>
    None,
    Rate,
}
