/*
 * One HonourShopList row, columns 0 to 7; all ints except UlockTxt.
 */
using UnityEngine;

public class HonourShopListConfig
{
	public int ID;
	public int Ulock;
	public string UlockTxt;
	public int UlockTip;
	public int ItemID;
	public int ItemNum;
	public int CurrencyType;
	public int Price;
	public HonourShopListConfig() {}
};
