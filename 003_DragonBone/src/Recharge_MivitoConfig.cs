/*
 * Declares a plain data object with Recharge_91Config's 18 fields in the same order plus a
 * trailing Currency string; nothing in it loads or checks values.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Recharge_MivitoConfig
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
    public string Currency;
	
}
