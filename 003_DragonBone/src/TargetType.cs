/// <summary>
/// SkillMain Target values: the other side (the actor that hit), the own side, everyone; as the
/// virtual server picks the targets of a skill.
/// </summary>
public enum TargetType
{
    Being_Hit = 1,
    Self = 2,
    Others = 3,
}
