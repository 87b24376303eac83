/// <summary>
/// Attribute slots shown by the evolve panel, in the index space of AllAttributeType: the four
/// primary attributes (each adds to a combat one, see AttributeData.SecondAttributeToFirstAttribute)
/// and the combat attributes.
/// </summary>
public enum AttributesKey
{
    SchemeKey_AttackAdd = (int)AllAttributeType.POWER,
    SchemeKey_SolidityAdd = (int)AllAttributeType.CONTITUTION,
    SchemeKey_CritAdd = (int)AllAttributeType.DEXTERITY,
    SchemeKey_DefenceAdd = (int)AllAttributeType.STAMINA,

    SchemeKey_HpAdd = (int)AllAttributeType.MaxHP,
    SchemeKey_Attack = (int)AllAttributeType.ATK,
    SchemeKey_Defence = (int)AllAttributeType.DEF,
    SchemeKey_Hitrate = (int)AllAttributeType.HitRating,
    SchemeKey_Miss = (int)AllAttributeType.DodgeRating,
    SchemeKey_Crit = (int)AllAttributeType.CritRating,
}
