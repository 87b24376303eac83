/// <summary>
/// Level table Type values of the expedition map: the fight nodes (the expedition's level mode) and
/// the chest nodes of the boss floors.
/// </summary>
public enum LevelType
{
    YuanZheng = (int)LevelMode.Yuanzheng,
    YuanZheng_BOSS = 20,
}
