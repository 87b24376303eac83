/*
 * Provides the "MonsterKill" config table as a dictionary keyed by row ID, read from the config
 * database the first time it is needed. Each row's three cells are parsed as integers into a
 * MonsterKillConfig.
 */
using System.Collections.Generic;

/// <summary>
/// Three integer fields, filled from cells 0 to 2 in declaration order.
/// </summary>
public class MonsterKillConfig
{
	public int ID;
	public int MonsterKill;
	public int KillReward;
}

public class MonsterKillTable
{
	private Dictionary<int, MonsterKillConfig> configs;
	
	public MonsterKillTable()
	{
	}
	
	public Dictionary<int, MonsterKillConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterKillConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MonsterKillConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterKillConfig>();
			loadConfigFromDB();
		}
		
		// ContainsKey is checked first, so an absent key is logged and yields null instead of the
		// KeyNotFoundException the indexer would throw.
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MonsterKill");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonsterKill");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MonsterKillConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MonsterKillConfig processConfigData(List<string> configData)
	{
		MonsterKillConfig config = new MonsterKillConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.MonsterKill = TypeFunc.GetIntFromString(configData[1]);
			config.KillReward = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
