/// <summary>
/// Attribute slots of an item's or hero's AttributeData arrays, in the index space of
/// AllAttributeType (which is also the item config's BasicAttribute column). MAXHP and hp_max
/// index a hero's m_AttributeDatas instead: 8 is the final attribute set (RoleData.ATTRIBUTE_FINAL).
/// Level is the unused slot 0, which the fighting capacity sum borrows.
/// </summary>
public enum AttributeType
{
    Level = (int)AllAttributeType.None,
    Defense = (int)AllAttributeType.DEF,
    Speed = (int)AllAttributeType.ATKSpeed,
    Accuracy = (int)AllAttributeType.HitRating,
    Dodge = (int)AllAttributeType.DodgeRating,
    Crit = (int)AllAttributeType.CritRating,
    Power = (int)AllAttributeType.POWER,
    MagicDefense = (int)AllAttributeType.CONTITUTION,
    Agility = (int)AllAttributeType.DEXTERITY,
    Intellect = (int)AllAttributeType.STAMINA,

    MAXHP = RoleData.ATTRIBUTE_FINAL,
    hp_max = RoleData.ATTRIBUTE_FINAL,
}
