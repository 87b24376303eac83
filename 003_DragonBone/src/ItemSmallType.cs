/// <summary>
/// Item subtypes (the Item table's SubType column) of consumables: 7 are the synthesis materials,
/// which have no use button in the bag.
/// </summary>
public enum ItemSmallType
{
    Prop_SyntheseRateUp = 7,
}
