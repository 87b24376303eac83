/// <summary>
/// One JuedouShop row; JuedouShopTable fills it from columns 0 to 4.
/// </summary>
public class JuedouShopConfig
{
    public int ID;
    public int ItemID;
    public int ItemNum;
    public int CurrencyType;
    public int Price;
}
