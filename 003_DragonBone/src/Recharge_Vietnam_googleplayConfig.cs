using System.Runtime.CompilerServices;
using System.Xml.Serialization;
/// <summary>
/// Holds one recharge config row with the same eighteen fields, in the same order, as
/// Recharge_Vietnam_androidConfig. Atlas, icon, name, description, price-text and ID-string fields
/// are strings; all others are ints.
/// </summary>
public class Recharge_Vietnam_googleplayConfig
{		
    public int ID;
    public string RechargeIconAtlas;
    public string RechargeIconName;
    public string RechargeName;
    public string RechargeDesc;
    public string CurrencyAtlas;
    public string CurrencyIcon;
    public string ShowPrice;
    public int RMBPrice;
    public int TokenNum;
    public int PurchaseTimes;
    public int GoldNumber;
    public string IDString;
    public int MonthCardDay;
    public int FirstMin;
    public int FirstMax;
    public int SwitchRate;
    public int IsFirstCharge;
}
