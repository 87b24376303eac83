/// <summary>
/// The combat attribute slots that the hero panels show, in the index space of AllAttributeType.
/// </summary>
public enum _ActorCombatAttri
{
    CombatAttri_HpMax = (int)AllAttributeType.MaxHP,
    CombatAttri_ATK = (int)AllAttributeType.ATK,
    CombatAttri_DEF = (int)AllAttributeType.DEF,
    CombatAttri_Hit = (int)AllAttributeType.HitRating,
    CombatAttri_Dodge = (int)AllAttributeType.DodgeRating,
    CombatAttri_Crit = (int)AllAttributeType.CritRating,
    CombatAttri_AtkSpeed = (int)AllAttributeType.ATKSpeed,
    CombatAttri_HpRegain = (int)AllAttributeType.RegenHPSpeed,
    CombatAttri_RunSpeed = (int)AllAttributeType.MOVSpeed,
}
