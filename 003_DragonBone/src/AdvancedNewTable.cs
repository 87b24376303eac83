/*
 * Caches AdvancedNew rows keyed by ID and reads the table only when first asked. Either public
 * method triggers loadConfigFromDB, which pulls the full table from DataBaseMG and turns every row
 * into an AdvancedNewConfig through processConfigData.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdvancedNewTable
{
	private Dictionary<int,AdvancedNewConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,AdvancedNewConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is set before loading since the loader writes into it. After any load
			// attempt it is non-null, and the table is not read again.
			configs = new Dictionary<int,AdvancedNewConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public AdvancedNewConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,AdvancedNewConfig>();		
			loadConfigFromDB();
		}			
		
		// An absent ID yields a logged error and a null return.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from AdvancedNew");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "AdvancedNew");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// The first row with an empty leading cell ends the loop, and later rows are
				// dropped.
				break;
			}
			AdvancedNewConfig config = processConfigData(df[i]);
			// IDs must be unique; otherwise Add throws and stops the load.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private AdvancedNewConfig processConfigData(List<string> configData)
	{
		AdvancedNewConfig config = new AdvancedNewConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.QualityCol = TypeFunc.GetIntFromString( configData[1]);
                                // Cell 2 is the only text column and is copied verbatim.
                                config.QualityNum = configData[2];
                                config.NextID = TypeFunc.GetIntFromString( configData[3]);
                                config.NeedHerolevel = TypeFunc.GetIntFromString( configData[4]);
                                config.Quality = TypeFunc.GetIntFromString( configData[5]);
                                config.NeedItem1 = TypeFunc.GetIntFromString( configData[6]);
                                config.NeedItemNum1 = TypeFunc.GetIntFromString( configData[7]);
                                config.NeedItem2 = TypeFunc.GetIntFromString( configData[8]);
                                config.NeedItemNum2 = TypeFunc.GetIntFromString( configData[9]);
                                config.NeedItem3 = TypeFunc.GetIntFromString( configData[10]);
                                config.NeedItemNum3 = TypeFunc.GetIntFromString( configData[11]);
                                config.OpenSkill = TypeFunc.GetIntFromString( configData[12]);
            
		}
		catch(System.Exception ex)
		{
			// Exceptions are logged and the object is returned anyway. For example, a 7-cell row
			// sets fields up to NeedItem1 and leaves NeedItemNum1 onward at 0.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
