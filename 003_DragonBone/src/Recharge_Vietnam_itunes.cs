/*
 * Defines one row of the Recharge_Vietnam_itunes table and a class that loads the table lazily and
 * caches it by ID. The first call to either getter creates the dictionary and runs
 * loadConfigFromDB, which reads all rows as string lists and passes each to processConfigData to
 * parse columns 0 to 17 in field order. Later calls return the cached entries.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Fields follow column order: the strings ShowPrice at column 7 and IDString at column 12 sit
/// between integer columns, so RMBPrice is column 8 and MonthCardDay column 13.
/// </summary>
public class Recharge_Vietnam_itunesConfig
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

public class Recharge_Vietnam_itunesTable
{
	private Dictionary<int, Recharge_Vietnam_itunesConfig> configs;
	public Dictionary<int, Recharge_Vietnam_itunesConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_Vietnam_itunesConfig> ();
			loadConfigFromDB();
		}
		// Returns the cached dictionary itself rather than a copy, so entries a caller adds or
		// removes are seen by every later lookup.
		return configs;
	}

	public Recharge_Vietnam_itunesConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_Vietnam_itunesConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_Vietnam_itunes");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_Vietnam_itunes");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    if (conf[i][0] == string.Empty) return;
			    Recharge_Vietnam_itunesConfig config = processConfigData(conf[i]);
				// Dictionary.Add throws on an ID already present. The exception leaves the loop,
				// and because configs is already non-null no later call retries the load, so the
				// cache keeps only the rows added before it.
				configs.Add(config.ID, config);
			}

	}

	Recharge_Vietnam_itunesConfig processConfigData(List<string> configData)
	{
		Recharge_Vietnam_itunesConfig config = new Recharge_Vietnam_itunesConfig();
		try
		{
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
