/*
 * Caches the 18-column Recharge_91 config table by ID. It adds currency icon fields, a display
 * price text, purchase times, gold, a string ID, month-card days, first-purchase bounds, a switch
 * rate and a first-charge value to the plain recharge columns. The first getter call creates and
 * fills the dictionary from the config database, and later calls reuse it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class Recharge_91Config
{

    public int ID;
    public string RechargeIconAtlas;
    public string RechargeIconName;
    public string RechargeName;
    public string RechargeDesc;
    public string CurrencyAtlas;
    public string CurrencyIcon;
    /// <summary>
    /// ShowPrice is kept as text while RMBPrice at column 8 is parsed to an int; the two are
    /// separate columns and nothing here ties them together.
    /// </summary>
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
    /// <summary>
    /// Held as an int read from column 17, not as a bool.
    /// </summary>
    public int IsFirstCharge;
	
}

public class Recharge_91Table
{
	// key : ID
	Dictionary<int, Recharge_91Config> configs = null;
	
	public Recharge_91Table()
	{

	}	
	
	public Dictionary<int, Recharge_91Config> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, Recharge_91Config>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Recharge_91Config GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, Recharge_91Config>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Recharge_91");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"Recharge_91");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			Recharge_91Config tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private Recharge_91Config processConfigData(List<string> configData)
	{
		Recharge_91Config tmpCof = new Recharge_91Config();
		
		try
		{
			// Cells 0 to 17 fill the fields in declaration order; a row of 13 cells throws at
			// index 13, leaving MonthCardDay through IsFirstCharge at 0 after the logged error.
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.RechargeIconAtlas = configData[1];
			tmpCof.RechargeIconName = configData[2];
			tmpCof.RechargeName = configData[3];
			tmpCof.RechargeDesc = configData[4];
			tmpCof.CurrencyAtlas = configData[5];
			tmpCof.CurrencyIcon = configData[6];
			tmpCof.ShowPrice = configData[7];
			tmpCof.RMBPrice = TypeFunc.GetIntFromString(configData[8]);
			tmpCof.TokenNum = TypeFunc.GetIntFromString(configData[9]);
			tmpCof.PurchaseTimes = TypeFunc.GetIntFromString(configData[10]);
			tmpCof.GoldNumber = TypeFunc.GetIntFromString(configData[11]);
			tmpCof.IDString = configData[12];
			tmpCof.MonthCardDay = TypeFunc.GetIntFromString(configData[13]);
			tmpCof.FirstMin = TypeFunc.GetIntFromString(configData[14]);
			tmpCof.FirstMax = TypeFunc.GetIntFromString(configData[15]);
			tmpCof.SwitchRate = TypeFunc.GetIntFromString(configData[16]);
			tmpCof.IsFirstCharge = TypeFunc.GetIntFromString(configData[17]);
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
