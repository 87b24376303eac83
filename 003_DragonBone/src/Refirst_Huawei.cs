/*
 * Reads the three-column Refirst_Huawei table into a dictionary keyed by ID on first use and
 * serves lookups from it afterwards. processConfigData parses ID, Price and GoldNumber from
 * columns 0 to 2.
 */
using System;
using System.Collections.Generic;

public class Refirst_HuaweiConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_HuaweiTable
{
	/// <summary>
	/// Stays null until a getter runs; from then on the same dictionary is returned and never
	/// reloaded.
	/// </summary>
	private Dictionary<int, Refirst_HuaweiConfig> configs;
	public Dictionary<int, Refirst_HuaweiConfig> GetConfig()
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_HuaweiConfig> ();
			loadConfigFromDB();
		}
		return configs;
	}

	public Refirst_HuaweiConfig GetConfigByKey(int key)
	{
		if ( configs == null ) 
		{
			configs = new Dictionary<int, Refirst_HuaweiConfig> ();
			loadConfigFromDB();
		}
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key "+key+" from Refirst_Huawei");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> conf = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_Huawei");
	    int j = conf.Count;
	    for (int i = 0; i < j; i++)
			{
			    if (conf[i][0] == string.Empty) return;
			    Refirst_HuaweiConfig config = processConfigData(conf[i]);
				// Add throws on a repeated ID, ending the load with only the earlier rows cached.
				configs.Add(config.ID, config);
			}

	}

	Refirst_HuaweiConfig processConfigData(List<string> configData)
	{
		Refirst_HuaweiConfig config = new Refirst_HuaweiConfig();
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
