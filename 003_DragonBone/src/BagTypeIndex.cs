/// <summary>
/// Tabs of the bag panel (Checkbox1..5), in the order InitBagItemsSlotsData fills them.
/// </summary>
public enum BagTypeIndex
{
    Bag9Plane = 0,      // equipment not worn
    Gem = 1,
    Consumables = 2,
    Drawing = 3,
    Bag9PlaneRole = 4,  // equipment worn by a hero
}
