/*
 * Lazily builds and caches an ID-keyed dictionary of ActorAttribute rows. The first call to
 * GetConfig or GetConfigByKey creates the dictionary and runs loadConfigFromDB. That method reads
 * the whole table through the shared DataBaseMG instance and passes each row to processConfigData,
 * which turns its 20 cells into an ActorAttributeConfig. Later calls reuse the cache without
 * reading the table again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorAttributeTable
{
	private Dictionary<int,ActorAttributeConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,ActorAttributeConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is assigned before loading because loadConfigFromDB adds straight
			// into configs. If the load throws, the field stays non-null, and the partial
			// dictionary is never reloaded.
			configs = new Dictionary<int,ActorAttributeConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public ActorAttributeConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorAttributeConfig>();		
			loadConfigFromDB();
		}			
		
		// A missing key is logged and answered with null, so callers must check the result.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from ActorAttribute");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "ActorAttribute");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// Loading stops at the first row with an empty first cell; for IDs "1", "2", "",
				// "5" only 1 and 2 are cached.
				break;
			}
			ActorAttributeConfig config = processConfigData(df[i]);
			// Dictionary.Add throws on a repeated ID, and nothing in this method catches it.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private ActorAttributeConfig processConfigData(List<string> configData)
	{
		ActorAttributeConfig config = new ActorAttributeConfig();
		
		// A short row makes an index throw; the exception is logged and the partly filled config
		// is still returned. For example, a 12-cell row keeps ID through Dodge and leaves Hit
		// onward at 0.
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.Power = TypeFunc.GetIntFromString( configData[1]);
                                config.Dexterity = TypeFunc.GetIntFromString( configData[2]);
                                config.Constitution = TypeFunc.GetIntFromString( configData[3]);
                                config.Stamina = TypeFunc.GetIntFromString( configData[4]);
                                config.Attack = TypeFunc.GetIntFromString( configData[5]);
                                config.Defense = TypeFunc.GetIntFromString( configData[6]);
                                config.HP = TypeFunc.GetIntFromString( configData[7]);
                                config.Recover = TypeFunc.GetIntFromString( configData[8]);
                                config.AttackSpeed = TypeFunc.GetIntFromString( configData[9]);
                                config.MoveSpeed = TypeFunc.GetIntFromString( configData[10]);
                                config.Dodge = TypeFunc.GetIntFromString( configData[11]);
                                config.Hit = TypeFunc.GetIntFromString( configData[12]);
                                config.Critical = TypeFunc.GetIntFromString( configData[13]);
                                config.Coefficient1 = TypeFunc.GetIntFromString( configData[14]);
                                config.Coefficient2 = TypeFunc.GetIntFromString( configData[15]);
                                config.Coefficient3 = TypeFunc.GetIntFromString( configData[16]);
                                config.Coefficient4 = TypeFunc.GetIntFromString( configData[17]);
                                config.Coefficient5 = TypeFunc.GetIntFromString( configData[18]);
                                config.Coefficient6 = TypeFunc.GetIntFromString( configData[19]);
            
		}
		catch(System.Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
