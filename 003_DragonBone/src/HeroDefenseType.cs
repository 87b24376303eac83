/// <summary>
/// 角色防御类型
/// </summary>
public enum HeroDefenseType
{
    None = 0,
    /// <summary>
    /// Defense values 20 to 22 share their range with HeroAttackType.
    /// </summary>
    HeavyArmor = 20,                //重甲
    LeatherArmor = 21,              //皮甲
    ClothArmor = 22,                //布甲
};
