/*
 * Loads the Recharge_telnenor_GP table from the config database into a dictionary keyed by ID the
 * first time either getter is called, then answers every request from that dictionary.
 * loadConfigFromDB walks the string rows in order, and processConfigData maps each one onto a row
 * object by column index. Nothing clears or reloads the cache once it exists.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One row of Recharge_telnenor_GP; same columns as Recharge_WarHeart_GP, with Currency at index 18.
/// </summary>
public class Recharge_telnenor_GPConfig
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

public class Recharge_telnenor_GPTable
{
	/// <summary>
	/// Assigned before loadConfigFromDB runs, so a load that throws partway still leaves a
	/// non-null, partly filled dictionary that later calls return as is.
	/// </summary>
	private Dictionary<int, Recharge_telnenor_GPConfig> configs;
	public Dictionary<int, Recharge_telnenor_GPConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_telnenor_GPConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Recharge_telnenor_GPConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_telnenor_GPConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			// When there is no entry for the key, the error is logged and null comes back, so
			// callers need a null check.
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_telnenor_GP");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_telnenor_GP");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // The first row with an empty ID cell ends the loop; later rows are not loaded.
			    if (conf[i][0] == string.Empty) return;
			    Recharge_telnenor_GPConfig config = processConfigData(conf[i]);
				configs.Add(config.ID, config);
			}

	}

	Recharge_telnenor_GPConfig processConfigData(List<string> configData)
	{
		Recharge_telnenor_GPConfig config = new Recharge_telnenor_GPConfig();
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
			// This is the last column read. If a row is one column short, only Currency is left
			// null after the logged exception.
			config.Currency	=	configData[18];
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
