/// <summary>
/// Bag tabs numbered from zero, with Count giving the number of tabs, five.
/// </summary>
public enum BagLaberType
{
	Equip = 0,
	Gem = 1,
	Consume = 2,
	Drawing = 3,
	EquipedEquip = 4,
	Count = 5,
}
