/// <summary>
/// Attribute slots read for the team summary, in the index space of AllAttributeType; kMaxEffect
/// indexes a hero's m_AttributeDatas (8, the final attribute set).
/// </summary>
public enum COM_AttributeType
{
    kMaxHp = (int)AllAttributeType.MaxHP,
    kPhysicalAttackValue = (int)AllAttributeType.ATK,
    kPhysicalDefenceValue = (int)AllAttributeType.DEF,
    kDodgeValue = (int)AllAttributeType.DodgeRating,
    kRecovery = (int)AllAttributeType.RegenHPSpeed,

    kMaxEffect = RoleData.ATTRIBUTE_FINAL,
}
