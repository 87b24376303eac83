/*
 * Reads the Recharge_Vietnam_googleplay table from the config database once and keeps its rows in
 * a dictionary keyed by integer ID. Both public getters share the configs field: whichever runs
 * first finds it null, creates it and calls loadConfigFromDB, and every later call reuses that
 * dictionary. loadConfigFromDB turns each string row into a config object through
 * processConfigData, which fills fields from columns 0 to 17 by position.
 */
using System;
using System.Collections.Generic;

public class Recharge_Vietnam_googleplayTable
{
	/// <summary>
	/// Null until the first getter call and never reset afterwards, so each instance reads the
	/// table at most once.
	/// </summary>
	private Dictionary<int, Recharge_Vietnam_googleplayConfig> configs;
	public Dictionary<int, Recharge_Vietnam_googleplayConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_Vietnam_googleplayConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Recharge_Vietnam_googleplayConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_Vietnam_googleplayConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			// An absent key is logged and answered with null instead of an exception, so callers
			// must test the result.
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_Vietnam_googleplay");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_Vietnam_googleplay");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // Loading ends at the first row whose first column is empty; rows after it are
			    // never read.
			    if (conf[i][0] == string.Empty) return;
			    Recharge_Vietnam_googleplayConfig config = processConfigData(conf[i]);
				configs.Add(config.ID, config);
			}

	}

	Recharge_Vietnam_googleplayConfig processConfigData(List<string> configData)
	{
		Recharge_Vietnam_googleplayConfig config = new Recharge_Vietnam_googleplayConfig();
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
