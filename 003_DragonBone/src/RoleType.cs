/// <summary>
/// Index of a hero's m_AttributeDatas that a combat actor reads: the final attribute set.
/// </summary>
public enum RoleType
{
    HERO = RoleData.ATTRIBUTE_FINAL,
}
