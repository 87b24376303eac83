/// <summary>
/// 装备部位类型
/// </summary>
public enum GearType
{
    /// <summary>
    /// Slot values are explicit and contiguous from 0 through 6.
    /// </summary>
    Halmet = 0,
    Armour = 1,
    Boot = 2,
    Weapon = 3,
    Ring = 4,
    Necklace = 5,
    Avatar = 6,
}
