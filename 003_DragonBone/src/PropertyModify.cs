/// <summary>
/// Index of a hero's m_AttributeDatas: the final attribute set.
/// </summary>
public enum PropertyModify
{
    ATTRIBUTE_FINAL = RoleData.ATTRIBUTE_FINAL,
}
