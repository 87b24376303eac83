/*
 * Loads the Recharge_WarHeart_GP table into a dictionary keyed by row ID on first access and
 * serves it from that cache afterwards. processConfigData parses each row from 19 positional
 * columns: the same 18 as the Vietnam recharge tables, with a Currency string appended. Both
 * getters perform the same null check on configs, so either may be called first.
 */
using System;
using System.Collections.Generic;

public class Recharge_WarHeart_GPConfig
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
	/// <summary>
	/// Read from column 18 as a raw string; no conversion is applied.
	/// </summary>
	public string Currency;
}

public class Recharge_WarHeart_GPTable
{
	private Dictionary<int, Recharge_WarHeart_GPConfig> configs;
	public Dictionary<int, Recharge_WarHeart_GPConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_WarHeart_GPConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Recharge_WarHeart_GPConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_WarHeart_GPConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			// Callers receive null for an unknown ID and must handle it; the miss is only logged.
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_WarHeart_GP");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_WarHeart_GP");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // An empty first column marks the end of data, so the loop stops there and ignores
			    // any later rows.
			    if (conf[i][0] == string.Empty) return;
			    Recharge_WarHeart_GPConfig config = processConfigData(conf[i]);
				configs.Add(config.ID, config);
			}

	}

	Recharge_WarHeart_GPConfig processConfigData(List<string> configData)
	{
		Recharge_WarHeart_GPConfig config = new Recharge_WarHeart_GPConfig();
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
			// Assigned last, so a row with exactly 18 columns fills every other field and only
			// Currency stays null after the logged index exception.
			config.Currency	=	configData[18];
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
