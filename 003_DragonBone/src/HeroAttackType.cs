/// <summary>
/// 角色攻击类型
/// </summary>
public enum HeroAttackType
{
    None = 0,
    /// <summary>
    /// Attack values 20 to 22 sit in the same range as HeroDefenseType, so the pairs line up by
    /// offset.
    /// </summary>
    NormalAttack = 20,              //物理攻击
    PenetratingAttack = 21,         //穿刺攻击
    MagicAttack = 22,               //魔法攻击
};
