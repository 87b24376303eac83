/// <summary>
/// Holds one SortValue row: an integer ID paired with an ItemID.
/// </summary>
public class SortValueConfig
{
	public int ID;
	public int ItemID;
}
