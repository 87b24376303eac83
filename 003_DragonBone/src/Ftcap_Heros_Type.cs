/// <summary>
/// 战力队伍类型
/// </summary>
public enum Ftcap_Heros_Type
{
    Normal = 0,    //普通队伍战力
    Coliseum,      //竞技场队伍战力

    /// <summary>
    /// count equals the number of team types, 2, as long as new types are added above it.
    /// </summary>
    count
}
