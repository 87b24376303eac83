/*
 * Caches Brave rows keyed by ID. The table is read from DataBaseMG the first time either public
 * method runs, and each row is converted through processConfigData into a BraveConfig.
 */
using UnityEngine;
using System.Collections.Generic;

public class BraveTable
{
	private Dictionary<int,BraveConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,BraveConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is created before loading since loadConfigFromDB adds into it.
			// Afterwards it is never null again, so the table is read at most once.
			configs = new Dictionary<int,BraveConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public BraveConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,BraveConfig>();		
			loadConfigFromDB();
		}			
		
		// Absent keys log an error and return null.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from Brave");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "Brave");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// Loading ends at the first empty leading cell, and rows beyond it are ignored.
				break;
			}
			BraveConfig config = processConfigData(df[i]);
			// An ID seen twice makes Add throw out of the load.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private BraveConfig processConfigData(List<string> configData)
	{
		BraveConfig config = new BraveConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                // Cells 1 to 5, 11 and 12 are text and are kept exactly as read.
                                config.LevelName = configData[1];
                                config.InsetAtlas = configData[2];
                                config.InsetName = configData[3];
                                config.RelateLevel = configData[4];
                                config.Des = configData[5];
                                config.ResetCost = TypeFunc.GetIntFromString( configData[6]);
                                config.CostStep = TypeFunc.GetIntFromString( configData[7]);
                                config.MaxCost = TypeFunc.GetIntFromString( configData[8]);
                                config.OpenTime = TypeFunc.GetIntFromString( configData[9]);
                                config.ErrorText = TypeFunc.GetIntFromString( configData[10]);
                                config.Tips = configData[11];
                                config.Miaoshu = configData[12];
            
		}
		catch(System.Exception ex)
		{
			// The error is logged, not rethrown. For example, an 8-cell row fills fields up to
			// CostStep, leaves MaxCost, OpenTime and ErrorText at 0, and leaves Tips and Miaoshu
			// null.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
