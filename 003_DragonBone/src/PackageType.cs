/// <summary>
/// Bag an item goes into: the Item table's PackType column (0 is the ordinary item bag).
/// </summary>
public enum PackageType
{
    Normal = 0,
    Jewel = 1,
    Consume = 2,
    Drop = 3,
}
