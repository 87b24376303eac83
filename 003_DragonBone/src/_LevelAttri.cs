/// <summary>
/// The four primary attribute slots as the hero panels label them (shuxing_yuliu2..5), in the
/// index space of AllAttributeType.
/// </summary>
public enum _LevelAttri
{
    LevelAttri_Resever2 = (int)AllAttributeType.POWER,
    LevelAttri_Resever3 = (int)AllAttributeType.STAMINA,
    LevelAttri_Resever4 = (int)AllAttributeType.DEXTERITY,
    LevelAttri_Resever5 = (int)AllAttributeType.CONTITUTION,
}
