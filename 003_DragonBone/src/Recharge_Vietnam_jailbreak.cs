/*
 * Defines the row type for the Recharge_Vietnam_jailbreak table and a table class that fills a
 * dictionary keyed by ID the first time either getter is called. loadConfigFromDB reads the full
 * table from the config database and converts each row through processConfigData. The resulting
 * dictionary then serves every later lookup.
 */
using System;
using System.Collections.Generic;

public class Recharge_Vietnam_jailbreakConfig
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

public class Recharge_Vietnam_jailbreakTable
{
	private Dictionary<int, Recharge_Vietnam_jailbreakConfig> configs;
	public Dictionary<int, Recharge_Vietnam_jailbreakConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_Vietnam_jailbreakConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Recharge_Vietnam_jailbreakConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_Vietnam_jailbreakConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			// Missing IDs produce a logged error and a null return, never an exception.
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_Vietnam_jailbreak");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_Vietnam_jailbreak");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // This returns rather than skipping the row: given first columns 1, 2, empty, 5,
			    // only the rows for 1 and 2 are cached.
			    if (conf[i][0] == string.Empty) return;
			    Recharge_Vietnam_jailbreakConfig config = processConfigData(conf[i]);
				configs.Add(config.ID, config);
			}

	}

	Recharge_Vietnam_jailbreakConfig processConfigData(List<string> configData)
	{
		Recharge_Vietnam_jailbreakConfig config = new Recharge_Vietnam_jailbreakConfig();
		try
		{
			// Columns are read by fixed index. A row shorter than 18 entries makes the list
			// indexer throw, the catch logs it, and fields not yet assigned keep their defaults of
			// null or 0, yet the partly filled object is still returned and cached.
			config.ID	=	TypeFunc.GetIntFromString(configData[0]);
			config.RechargeIconAtlas	=	configData[1];
			config.RechargeIconName	=	configData[2];
			config.RechargeName	=	configData[3];
			config.RechargeDesc	=	configData[4];
			config.CurrencyAtlas	=	configData[5];
			config.CurrencyIcon	=	configData[6];
			config.ShowPrice	=	configData[7];
			config.RMBPrice	=	TypeFunc.GetIntFromString(configData[8]);
			config.TokenNum	=	TypeFunc.GetIntFromString(configData[9]);
			config.PurchaseTimes	=	TypeFunc.GetIntFromString(configData[10]);
			config.GoldNumber	=	TypeFunc.GetIntFromString(configData[11]);
			config.IDString	=	configData[12];
			config.MonthCardDay	=	TypeFunc.GetIntFromString(configData[13]);
			config.FirstMin	=	TypeFunc.GetIntFromString(configData[14]);
			config.FirstMax	=	TypeFunc.GetIntFromString(configData[15]);
			config.SwitchRate	=	TypeFunc.GetIntFromString(configData[16]);
			config.IsFirstCharge	=	TypeFunc.GetIntFromString(configData[17]);
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
