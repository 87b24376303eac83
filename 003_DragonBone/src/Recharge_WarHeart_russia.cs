/*
 * Caches the Recharge_WarHeart_russia table by ID, loading it from the config database the first
 * time either getter runs. Rows carry 22 columns: the 19 columns of Recharge_WarHeart_GP plus
 * WebName, WebDesc and CurrencyUSDPrice, all parsed by position in processConfigData. GetConfig
 * returns the dictionary built on first use as is, and GetConfigByKey searches it.
 */
using System;
using System.Collections.Generic;

public class Recharge_WarHeart_russiaConfig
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
	/// <summary>
	/// WebName, WebDesc and CurrencyUSDPrice come from columns 19 to 21 and stay strings;
	/// CurrencyUSDPrice is not converted to a number anywhere in this class.
	/// </summary>
	public string WebName;
	public string WebDesc;
	public string CurrencyUSDPrice;
}

public class Recharge_WarHeart_russiaTable
{
	private Dictionary<int, Recharge_WarHeart_russiaConfig> configs;
	public Dictionary<int, Recharge_WarHeart_russiaConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_WarHeart_russiaConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Recharge_WarHeart_russiaConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Recharge_WarHeart_russiaConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key "+key+" from Recharge_WarHeart_russia");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_WarHeart_russia");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // Loading stops, rather than skipping, at the first blank ID cell; rows beyond it
			    // are left out of the cache.
			    if (conf[i][0] == string.Empty) return;
			    Recharge_WarHeart_russiaConfig config = processConfigData(conf[i]);
				// A repeated ID makes Dictionary.Add throw out of the loop. Because configs is
				// already non-null, the partial cache is kept and never reloaded.
				configs.Add(config.ID, config);
			}

	}

	Recharge_WarHeart_russiaConfig processConfigData(List<string> configData)
	{
		Recharge_WarHeart_russiaConfig config = new Recharge_WarHeart_russiaConfig();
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
			config.Currency	=	configData[18];
			config.WebName	=	configData[19];
			config.WebDesc	=	configData[20];
			// With only 21 columns this last index throws. The catch logs it, CurrencyUSDPrice
			// stays null, and the row is still cached with its other fields set.
			config.CurrencyUSDPrice	=	configData[21];
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
