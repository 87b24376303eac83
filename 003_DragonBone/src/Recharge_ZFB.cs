/*
 * Loads the Recharge_ZFB table once into a dictionary keyed by ID and serves it through two
 * getters that share the lazy null check. Its rows have 13 columns and no ShowPrice or
 * first-charge fields, and processConfigData reads them by position.
 */
using System;
using System.Collections.Generic;

public class Recharge_ZFBConfig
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

public class Recharge_ZFBTable
{
	private Dictionary<int, Recharge_ZFBConfig> configs;
	public Dictionary<int, Recharge_ZFBConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_ZFBConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Recharge_ZFBConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_ZFBConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_ZFB");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_ZFB");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    if (conf[i][0] == string.Empty) return;
			    Recharge_ZFBConfig config = processConfigData(conf[i]);
				// Duplicate IDs make Add throw, and since configs is already set, the rows added
				// up to that point remain the whole cache.
				configs.Add(config.ID, config);
			}

	}

	Recharge_ZFBConfig processConfigData(List<string> configData)
	{
		Recharge_ZFBConfig config = new Recharge_ZFBConfig();
		try
		{
			config.ID	=	TypeFunc.GetIntFromString(configData[0]);
			config.RechargeIconAtlas	=	configData[1];
			config.RechargeIconName	=	configData[2];
			config.RechargeName	=	configData[3];
			config.RechargeDesc	=	configData[4];
			config.CurrencyAtlas	=	configData[5];
			config.CurrencyIcon	=	configData[6];
			// Lacking a ShowPrice column, each later column sits one lower than in the Vietnam
			// tables: RMBPrice is column 7, IDString column 11 and MonthCardDay column 12.
			config.RMBPrice	=	TypeFunc.GetIntFromString(configData[7]);
			config.TokenNum	=	TypeFunc.GetIntFromString(configData[8]);
			config.PurchaseTimes	=	TypeFunc.GetIntFromString(configData[9]);
			config.GoldNumber	=	TypeFunc.GetIntFromString(configData[10]);
			config.IDString	=	configData[11];
			config.MonthCardDay	=	TypeFunc.GetIntFromString(configData[12]);
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
