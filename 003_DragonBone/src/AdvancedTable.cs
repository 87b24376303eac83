/*
 * Serves Advanced rows from a dictionary keyed by ID, filled the first time GetConfig or
 * GetConfigByKey is called. The loader reads the whole table from DataBaseMG, and
 * processConfigData turns each row's 16 cells into integers on an AdvancedConfig. Afterwards, both
 * methods work from the cache.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdvancedTable
{
	/// <summary>
	/// This field is null until the table is loaded, and nothing in this class clears it again.
	/// </summary>
	private Dictionary<int,AdvancedConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,AdvancedConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is created ahead of the load because loadConfigFromDB adds into it.
			configs = new Dictionary<int,AdvancedConfig>();
			loadConfigFromDB();
		}			
		
		// Callers receive the cache itself, so removing or replacing entries changes what
		// GetConfigByKey finds later.
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public AdvancedConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,AdvancedConfig>();		
			loadConfigFromDB();
		}			
		
		// A key that is not in the table logs an error and returns null.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from Advanced");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "Advanced");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// Reading halts at an empty first cell; with IDs "1", "", "2" only ID 1 is loaded.
				break;
			}
			AdvancedConfig config = processConfigData(df[i]);
			// A duplicate ID throws from Add, and the exception is not caught here.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private AdvancedConfig processConfigData(List<string> configData)
	{
		AdvancedConfig config = new AdvancedConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.AdvancedNewID1 = TypeFunc.GetIntFromString( configData[1]);
                                config.AdvancedNewID2 = TypeFunc.GetIntFromString( configData[2]);
                                config.AdvancedNewID3 = TypeFunc.GetIntFromString( configData[3]);
                                config.AdvancedNewID4 = TypeFunc.GetIntFromString( configData[4]);
                                config.AdvancedNewID5 = TypeFunc.GetIntFromString( configData[5]);
                                config.Quality1 = TypeFunc.GetIntFromString( configData[6]);
                                config.Quality2 = TypeFunc.GetIntFromString( configData[7]);
                                config.Quality3 = TypeFunc.GetIntFromString( configData[8]);
                                config.Quality4 = TypeFunc.GetIntFromString( configData[9]);
                                config.Quality5 = TypeFunc.GetIntFromString( configData[10]);
                                config.UpgradeItemNum1 = TypeFunc.GetIntFromString( configData[11]);
                                config.UpgradeItemNum2 = TypeFunc.GetIntFromString( configData[12]);
                                config.UpgradeItemNum3 = TypeFunc.GetIntFromString( configData[13]);
                                config.UpgradeItemNum4 = TypeFunc.GetIntFromString( configData[14]);
                                config.Prop1 = TypeFunc.GetIntFromString( configData[15]);
            
		}
		catch(System.Exception ex)
		{
			// Errors are logged without rethrowing. For example, a 6-cell row keeps AdvancedNewID1
			// to AdvancedNewID5 and leaves every Quality, UpgradeItemNum and Prop1 field at 0.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
