using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lazily loaded "ActorExp" table keyed by ID, read from the config database once.
/// </summary>
public class ActorExpTable
{
	private Dictionary<int,ActorExpConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,ActorExpConfig>	GetConfig()
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorExpConfig>();
			// Loading fills the dictionary created just above.
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public ActorExpConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorExpConfig>();		
			loadConfigFromDB();
		}			
		
		// A missing key returns null after logging.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from ActorExp");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "ActorExp");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// An empty first cell ends the load, and later rows are ignored.
				break;
			}
			ActorExpConfig config = processConfigData(df[i]);
			// A duplicate ID throws from Add and halts loading.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private ActorExpConfig processConfigData(List<string> configData)
	{
		// Column order: 0 is ID, 1 is Level, 2 is LevelExp.
		ActorExpConfig config = new ActorExpConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.Level = TypeFunc.GetIntFromString( configData[1]);
                                config.LevelExp = TypeFunc.GetIntFromString( configData[2]);
            
		}
		catch(System.Exception ex)
		{
			// A row that fails to parse still yields a record; the fields not yet set stay 0.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
