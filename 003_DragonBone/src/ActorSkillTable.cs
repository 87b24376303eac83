/*
 * Loads the ActorSkill table once on first demand and keeps it as a dictionary keyed by ID. Both
 * public methods lazily create the dictionary and call loadConfigFromDB. That method fetches every
 * row from the shared DataBaseMG instance and converts each one through processConfigData into an
 * ActorSkillConfig holding 23 integer cells. Subsequent calls are served from the cache.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorSkillTable
{
	/// <summary>
	/// This field also acts as the loaded flag: it is null until the first public call and is never
	/// reset afterwards.
	/// </summary>
	private Dictionary<int,ActorSkillConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,ActorSkillConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is created before loadConfigFromDB runs because that method calls
			// configs.Add. Reversing these two lines would cause a NullReferenceException.
			configs = new Dictionary<int,ActorSkillConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public ActorSkillConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorSkillConfig>();		
			loadConfigFromDB();
		}			
		
		// Missing IDs are logged and return null; this check keeps the indexer from throwing
		// KeyNotFoundException.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from ActorSkill");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "ActorSkill");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// A blank first cell ends the whole load, not just that row: with IDs "10", "",
				// "11" only 10 is stored.
				break;
			}
			ActorSkillConfig config = processConfigData(df[i]);
			// A repeated ID makes Add throw. The exception escapes GetConfig or GetConfigByKey,
			// and the rows added before it stay cached.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private ActorSkillConfig processConfigData(List<string> configData)
	{
		ActorSkillConfig config = new ActorSkillConfig();
		
		try
		{
                                // Cells are read strictly in order, so in a short row every skill
                                // pair from the missing cell onward keeps its default of 0. For
                                // example, a 9-cell row fills Skill1 to Skill4 only.
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.Skill1ID = TypeFunc.GetIntFromString( configData[1]);
                                config.SkillLevel1 = TypeFunc.GetIntFromString( configData[2]);
                                config.Skill2ID = TypeFunc.GetIntFromString( configData[3]);
                                config.SkillLevel2 = TypeFunc.GetIntFromString( configData[4]);
                                config.Skill3ID = TypeFunc.GetIntFromString( configData[5]);
                                config.SkillLevel3 = TypeFunc.GetIntFromString( configData[6]);
                                config.Skill4ID = TypeFunc.GetIntFromString( configData[7]);
                                config.SkillLevel4 = TypeFunc.GetIntFromString( configData[8]);
                                config.Skill5ID = TypeFunc.GetIntFromString( configData[9]);
                                config.SkillLevel5 = TypeFunc.GetIntFromString( configData[10]);
                                config.Skill6ID = TypeFunc.GetIntFromString( configData[11]);
                                config.SkillLevel6 = TypeFunc.GetIntFromString( configData[12]);
                                config.Skill7ID = TypeFunc.GetIntFromString( configData[13]);
                                config.SkillLevel7 = TypeFunc.GetIntFromString( configData[14]);
                                config.Skill8ID = TypeFunc.GetIntFromString( configData[15]);
                                config.SkillLevel8 = TypeFunc.GetIntFromString( configData[16]);
                                config.Skill9ID = TypeFunc.GetIntFromString( configData[17]);
                                config.SkillLevel9 = TypeFunc.GetIntFromString( configData[18]);
                                config.Skill10ID = TypeFunc.GetIntFromString( configData[19]);
                                config.SkillLevel10 = TypeFunc.GetIntFromString( configData[20]);
                                config.Skill11ID = TypeFunc.GetIntFromString( configData[21]);
                                config.SkillLevel11 = TypeFunc.GetIntFromString( configData[22]);
            
		}
		catch(System.Exception ex)
		{
			// The error is only logged, not rethrown, so loading continues with the next row.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
