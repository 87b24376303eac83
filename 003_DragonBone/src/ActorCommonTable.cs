/*
 * Caches ActorCommon rows by ID and loads them on first request. GetConfig and GetConfigByKey
 * share the same lazy step: they create the dictionary, then loadConfigFromDB reads the full table
 * from DataBaseMG and processConfigData maps each row's 26 cells onto an ActorCommonConfig. After
 * that, both methods only read from the cached dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorCommonTable
{
	/// <summary>
	/// A null value means the table is not loaded yet; both public methods test it, so the table is
	/// read once per instance.
	/// </summary>
	private Dictionary<int,ActorCommonConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,ActorCommonConfig>	GetConfig()
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorCommonConfig>();
			loadConfigFromDB();
		}			
		
		// The live cached dictionary is returned, not a copy, so any edits a caller makes affect
		// later lookups.
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public ActorCommonConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorCommonConfig>();		
			loadConfigFromDB();
		}			
		
		// Unknown keys produce an error log and a null return instead of a KeyNotFoundException.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from ActorCommon");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "ActorCommon");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// Loading ends at the first row whose first cell is empty, and any rows after it
				// are skipped even if they are filled.
				break;
			}
			ActorCommonConfig config = processConfigData(df[i]);
			// Keys come from the parsed ID column. Two rows with the same ID make Add throw out of
			// the load, with the earlier rows already stored.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private ActorCommonConfig processConfigData(List<string> configData)
	{
		ActorCommonConfig config = new ActorCommonConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                // Text columns are stored exactly as read, without conversion or
                                // trimming.
                                config.Name = configData[1];
                                config.Describe = configData[2];
                                config.Type = TypeFunc.GetIntFromString( configData[3]);
                                config.ImageAtlas = configData[4];
                                config.ImageIcon = configData[5];
                                config.InsetAtlas = configData[6];
                                config.Inset = configData[7];
                                config.AttackType = TypeFunc.GetIntFromString( configData[8]);
                                config.ArmorType = TypeFunc.GetIntFromString( configData[9]);
                                config.DefaultAttackID = TypeFunc.GetIntFromString( configData[10]);
                                config.DefaultAvatarID = TypeFunc.GetIntFromString( configData[11]);
                                config.AttributeID = TypeFunc.GetIntFromString( configData[12]);
                                config.SkillID = TypeFunc.GetIntFromString( configData[13]);
                                config.AiID = TypeFunc.GetIntFromString( configData[14]);
                                config.Title = configData[15];
                                config.HatredWeight = TypeFunc.GetIntFromString( configData[16]);
                                config.DeathStatus = TypeFunc.GetIntFromString( configData[17]);
                                config.RelateActor = TypeFunc.GetIntFromString( configData[18]);
                                config.BirthEffect = configData[19];
                                config.MonsterDropID = configData[20];
                                config.HeroRate = TypeFunc.GetIntFromString( configData[21]);
                                config.StartLvAtlas = configData[22];
                                config.StartLv1 = configData[23];
                                config.StartLv2 = configData[24];
                                config.AdvancedLevelMax = TypeFunc.GetIntFromString( configData[25]);
            
		}
		catch(System.Exception ex)
		{
			// Because of this catch, a row shorter than 26 cells still yields an object. For
			// example, a 16-cell row sets fields up to Title and leaves HatredWeight and later
			// fields at 0 or null.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
