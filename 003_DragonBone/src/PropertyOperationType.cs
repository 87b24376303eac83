/// <summary>
/// Index of a hero's m_AttributeDatas: the final attribute set, all sources summed.
/// </summary>
public enum PropertyOperationType
{
    OperationType_Limit = RoleData.ATTRIBUTE_FINAL,
}
