/// <summary>
/// 进攻时候判断进攻阵营类型
/// </summary>
public enum HeroState
{
    /// <summary>
    /// My is 0, so a default HeroState means the own side.
    /// </summary>
    My = 0,
    Enemy = 1,
}
