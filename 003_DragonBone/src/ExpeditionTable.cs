/*
 * Loads the Expedition table into an ID-keyed dictionary of ExpeditionConfig, built lazily on the
 * first getter call from the config database and shared by both getters thereafter. Most columns
 * are kept as raw strings; only ID and the two reward columns are parsed as ints.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExpeditionConfig
{
	public int ID;
	/// <summary>
	/// RelateLevelID and the icon atlas and name fields hold the cell text as read, with no
	/// parsing.
	/// </summary>
	public string RelateLevelID;
	public string LevelIconAtlas;
	public string LevelIconName;
	public string ChestIconAtlas;
	public string ChestIconName;
	public int ChestReward;
	public int VipChestReward;
}
public class ExpeditionTable
{
	Dictionary<int, ExpeditionConfig> configs;
	
    public Dictionary<int, ExpeditionConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, ExpeditionConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public ExpeditionConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, ExpeditionConfig>();
    		loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Expedition");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Expedition");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			ExpeditionConfig config = processConfigData(fullTable[i]);
			// Dictionary.Add rejects a repeated ID with an exception, which escapes the getter and
			// leaves the earlier rows cached.
			configs.Add(config.ID, config);
		}
	}
	
	private ExpeditionConfig processConfigData(List<string> configData)
	{
		ExpeditionConfig config = new ExpeditionConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.RelateLevelID = configData[1];	
			config.LevelIconAtlas = configData[2];	
			config.LevelIconName = configData[3];	
			config.ChestIconAtlas = configData[4];	
			config.ChestIconName = configData[5];	
			config.ChestReward = TypeFunc.GetIntFromString(configData[6]);	
			config.VipChestReward = TypeFunc.GetIntFromString(configData[7]);	
		}
		catch(Exception ex)
		{
			// Logged only; string fields past the failing cell stay null and int fields stay 0.
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
