/*
 * Lazily loads the Affect table into an ID-keyed dictionary and answers lookups from it. The first
 * public call creates the dictionary and runs loadConfigFromDB, which converts each row into an
 * AffectConfig via processConfigData.
 */
using UnityEngine;
using System.Collections.Generic;

public class AffectTable
{
	private Dictionary<int,AffectConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,AffectConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// This line must come before loadConfigFromDB, which adds into configs.
			configs = new Dictionary<int,AffectConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public AffectConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,AffectConfig>();		
			loadConfigFromDB();
		}			
		
		// Unknown IDs log an error and return null.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from Affect");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "Affect");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// A row with an empty first cell ends loading, and rows after it are never read.
				break;
			}
			AffectConfig config = processConfigData(df[i]);
			// A repeated ID makes Add throw out of the load.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private AffectConfig processConfigData(List<string> configData)
	{
		AffectConfig config = new AffectConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.Fomular = TypeFunc.GetIntFromString( configData[1]);
                                config.Param1 = TypeFunc.GetIntFromString( configData[2]);
                                config.Param2 = TypeFunc.GetIntFromString( configData[3]);
                                config.Param3 = TypeFunc.GetIntFromString( configData[4]);
                                config.Param4 = TypeFunc.GetIntFromString( configData[5]);
                                config.Param5 = TypeFunc.GetIntFromString( configData[6]);
                                config.Param6 = TypeFunc.GetIntFromString( configData[7]);
            
		}
		catch(System.Exception ex)
		{
			// Caught errors leave unread parameters at 0. For example, a 4-cell row sets only ID,
			// Fomular, Param1 and Param2, and is then returned and stored as usual.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
