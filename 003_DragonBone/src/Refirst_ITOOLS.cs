/*
 * Builds an ID-keyed cache of the Refirst_ITOOLS table on the first getter call. Each row supplies
 * an integer ID, Price and GoldNumber from columns 0 to 2, read by processConfigData.
 */
using System;
using System.Collections.Generic;

public class Refirst_ITOOLSConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_ITOOLSTable
{
	private Dictionary<int, Refirst_ITOOLSConfig> configs;
	public Dictionary<int, Refirst_ITOOLSConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_ITOOLSConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Refirst_ITOOLSConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_ITOOLSConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			// An ID not in the table is logged and yields null rather than throwing.
			DebugEx.Error("Can't find value for given key "+key+" from Refirst_ITOOLS");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_ITOOLS");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    if (conf[i][0] == string.Empty) return;
			    Refirst_ITOOLSConfig config = processConfigData(conf[i]);
				// A duplicate ID makes Add throw. Since configs is already non-null, later calls
				// keep only the rows loaded before it.
				configs.Add(config.ID, config);
			}

	}

	Refirst_ITOOLSConfig processConfigData(List<string> configData)
	{
		Refirst_ITOOLSConfig config = new Refirst_ITOOLSConfig();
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
