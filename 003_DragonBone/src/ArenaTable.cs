/*
 * Keeps the Arena table in memory as a dictionary keyed by ID, loaded once when first needed.
 * GetConfig and GetConfigByKey share the lazy-load step. loadConfigFromDB reads every row from
 * DataBaseMG, and processConfigData maps the 19 cells of each row onto an ArenaConfig.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArenaTable
{
	/// <summary>
	/// A null value marks the table as not yet read.
	/// </summary>
	private Dictionary<int,ArenaConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,ArenaConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is created first because the loader adds into it. If loading throws
			// midway, the partial dictionary is kept and no retry occurs.
			configs = new Dictionary<int,ArenaConfig>();
			loadConfigFromDB();
		}			
		
		// This returns the shared cache, not a copy.
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public ArenaConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ArenaConfig>();		
			loadConfigFromDB();
		}			
		
		// Missing IDs are logged and return null instead of throwing.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from Arena");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "Arena");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// An empty first cell ends the table; with IDs "1", "2", "", "3" only 1 and 2 are
				// loaded.
				break;
			}
			ArenaConfig config = processConfigData(df[i]);
			// Add throws on a duplicate ID, and nothing here catches it.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private ArenaConfig processConfigData(List<string> configData)
	{
		ArenaConfig config = new ArenaConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                // Cells 1, 4 and 5 are text and are copied unchanged.
                                config.NameKey = configData[1];
                                config.Integral = TypeFunc.GetIntFromString( configData[2]);
                                config.Number = TypeFunc.GetIntFromString( configData[3]);
                                config.IconAtlas = configData[4];
                                config.IconName = configData[5];
                                config.EmailID = TypeFunc.GetIntFromString( configData[6]);
                                config.WinRewardID1 = TypeFunc.GetIntFromString( configData[7]);
                                config.WinRewardNum1 = TypeFunc.GetIntFromString( configData[8]);
                                config.WinRewardID2 = TypeFunc.GetIntFromString( configData[9]);
                                config.WinRewardNum2 = TypeFunc.GetIntFromString( configData[10]);
                                config.LoseRewardID1 = TypeFunc.GetIntFromString( configData[11]);
                                config.LoseRewardNum1 = TypeFunc.GetIntFromString( configData[12]);
                                config.LoseRewardID2 = TypeFunc.GetIntFromString( configData[13]);
                                config.LoseRewardNum2 = TypeFunc.GetIntFromString( configData[14]);
                                config.EverydayItemID = TypeFunc.GetIntFromString( configData[15]);
                                config.EverydayRewards = TypeFunc.GetIntFromString( configData[16]);
                                config.WeeklyItemID = TypeFunc.GetIntFromString( configData[17]);
                                config.WeeklyAward = TypeFunc.GetIntFromString( configData[18]);
            
		}
		catch(System.Exception ex)
		{
			// Logging instead of rethrowing lets a short row through. For example, a 9-cell row
			// keeps fields up to WinRewardNum1 and leaves the second win reward and everything
			// after it at 0.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
