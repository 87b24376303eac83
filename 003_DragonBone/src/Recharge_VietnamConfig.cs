/*
 * Holds one row of the Recharge_Vietnam table. It has no ShowPrice, FirstMin, FirstMax, SwitchRate
 * or IsFirstCharge fields, so Recharge_VietnamTable reads only thirteen cells, indices 0 to 12.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
public class Recharge_VietnamConfig
{		
    public int ID;
    public string RechargeIconAtlas;
    public string RechargeIconName;
    public string RechargeName;
    public string RechargeDesc;
    public string CurrencyAtlas;
    public string CurrencyIcon;
    public int RMBPrice;
    public int TokenNum;
    public int PurchaseTimes;
    public int GoldNumber;
    public string IDString;
    public int MonthCardDay;
}
