
/// <summary>
/// Plain holder of an ID plus a price and gold number, both kept as strings.
/// </summary>
public class ChargeFirstData
{
    public int ID;
    public string Price;
    public string GoldNumber;
}
