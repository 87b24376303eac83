/// <summary>
/// Holds one Refirst_Indonesia_GP row: integer ID, Price and GoldNumber.
/// </summary>
public class Refirst_Indonesia_GPConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}
