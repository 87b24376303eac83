/*
 * Caches the Refirst_91 table by ID, loading it on the first call to either getter. Each row holds
 * three integer columns, ID, Price and GoldNumber, parsed by position. An unknown ID logs an error
 * and returns null.
 */
using System;
using System.Collections.Generic;

public class Refirst_91Config
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_91Table
{
	private Dictionary<int, Refirst_91Config> configs;
	public Dictionary<int, Refirst_91Config> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_91Config> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Refirst_91Config GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_91Config> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key "+key+" from Refirst_91");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_91");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    // Rows after the first one with an empty ID cell are never read.
			    if (conf[i][0] == string.Empty) return;
			    Refirst_91Config config = processConfigData(conf[i]);
				configs.Add(config.ID, config);
			}

	}

	Refirst_91Config processConfigData(List<string> configData)
	{
		Refirst_91Config config = new Refirst_91Config();
		try
		{
			config.ID	=	TypeFunc.GetIntFromString(configData[0]);
			config.Price	=	TypeFunc.GetIntFromString(configData[1]);
			// A two-column row makes this index throw; the catch logs it and GoldNumber stays 0.
			config.GoldNumber	=	TypeFunc.GetIntFromString(configData[2]);
			
		}
		catch(Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: "+e.ToString());
		}
			
		return config;
	}

}
