/// <summary>
/// Attribute slots that a combat actor takes from its hero's final attributes, in the index space
/// of AllAttributeType; COLD, SICK and POISON are the three slots 20 to 22. MaxHp indexes a hero's
/// m_AttributeDatas (8, the final attribute set).
/// </summary>
public enum RolePropertyType
{
    MOVESPEED = (int)AllAttributeType.MOVSpeed,
    ATTACK = (int)AllAttributeType.ATK,
    DEFENCE = (int)AllAttributeType.DEF,
    MAXHP = (int)AllAttributeType.MaxHP,
    RECOVER = (int)AllAttributeType.RegenHPSpeed,
    ATTACKSPEED = (int)AllAttributeType.ATKSpeed,
    HITRATE = (int)AllAttributeType.HitRating,
    DODGERATE = (int)AllAttributeType.DodgeRating,
    CRITRATE = (int)AllAttributeType.CritRating,
    COLD = (int)AllAttributeType.ToHeavyArmor,
    SICK = (int)AllAttributeType.ToLeatherArmor,
    POISON = (int)AllAttributeType.ToClothArmor,

    MaxHp = RoleData.ATTRIBUTE_FINAL,
}
