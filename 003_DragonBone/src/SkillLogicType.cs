/// <summary>
/// SkillMain SkillType values of the special skills that the virtual server tracks per actor
/// (listening for a trigger): the passive special skill, and the one targeted at an actor (52, the
/// value between the passive skill types).
/// </summary>
public enum SkillLogicType
{
    TargedSpecialTrigger = 52,
    SpecialTrigger = (int)SkillType.PassiveSpecialSkill,
}
