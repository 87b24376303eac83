using System.Runtime.CompilerServices;
using System.Xml.Serialization;
/// <summary>
/// One row of the Recharge_IAP config table. Recharge_IAPTable sets its eighteen fields from cells
/// 0 to 17, in the order declared here.
/// </summary>
public class Recharge_IAPConfig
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
