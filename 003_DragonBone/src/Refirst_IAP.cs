/*
 * Loads the Refirst_IAP table lazily into an ID-keyed dictionary, parsing each row's ID, Price and
 * GoldNumber as integers from the first three columns. Either getter triggers the load if it has
 * not yet happened.
 */
using System;
using System.Collections.Generic;

public class Refirst_IAPConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_IAPTable
{
	private Dictionary<int, Refirst_IAPConfig> configs;
	public Dictionary<int, Refirst_IAPConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_IAPConfig> ();
			loadConfigFromDB();
		}
		// The returned dictionary is the cache itself, so changes a caller makes persist for all
		// later lookups.
		return configs;
	}

	public Refirst_IAPConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_IAPConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key "+key+" from Refirst_IAP");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_IAP");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // A blank first column stops loading, and any rows below it are ignored.
			    if (conf[i][0] == string.Empty) return;
			    Refirst_IAPConfig config = processConfigData(conf[i]);
				configs.Add(config.ID, config);
			}

	}

	Refirst_IAPConfig processConfigData(List<string> configData)
	{
		Refirst_IAPConfig config = new Refirst_IAPConfig();
		try
		{
			config.ID	=	TypeFunc.GetIntFromString(configData[0]);
			config.Price	=	TypeFunc.GetIntFromString(configData[1]);
			config.GoldNumber	=	TypeFunc.GetIntFromString(configData[2]);
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
