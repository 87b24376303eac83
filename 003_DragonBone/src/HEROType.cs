/// <summary>
/// 英雄类型
/// </summary>
public enum HEROType//策划
{
    //坦克类型 
    //物理型 
    //将领类型
    //辅助类型
    All = 0,
    /// <summary>
    /// All = 0 is the default filter.
    /// </summary>
    Tank = 1,//BruiserCharacter 肉盾 MeleeClass
    Damage = 2,//DamageDealerCharacter 坦克 RangedClass
    Assist = 3,//AssistClass
}
