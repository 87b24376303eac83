/// <summary>
/// 英雄攻击状态
/// </summary>
public enum HitState
{
    /// <summary>
    /// Normal is 0, so an unset hit counts as a normal hit.
    /// </summary>
    Normal = 0,
    Dodge = 1,
    Crit = 2,
}
