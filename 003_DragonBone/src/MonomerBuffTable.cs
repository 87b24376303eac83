/*
 * Reads the "MonomerBuff" config table once, on first lookup, and keeps it as a dictionary from
 * row ID to MonomerBuffConfig. Each row is converted by processConfigData using fixed column
 * positions 0 to 5.
 */
using System.Collections.Generic;

/// <summary>
/// StartEffect and AffectData are stored as raw strings and not parsed here. LifeTime, Interval and
/// Resume are integers from cells 2 to 4.
/// </summary>
public class MonomerBuffConfig
{
	public int ID;
	public string StartEffect;
	public int LifeTime;
	public int Interval;
	public int Resume;
	public string AffectData;
}

public class MonomerBuffTable
{
	private Dictionary<int, MonomerBuffConfig> configs;
	
	public MonomerBuffTable()
	{
	}
	
	public Dictionary<int, MonomerBuffConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonomerBuffConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MonomerBuffConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonomerBuffConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MonomerBuff");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonomerBuff");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MonomerBuffConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MonomerBuffConfig processConfigData(List<string> configData)
	{
		// Any field not reached because an earlier step threw keeps its default: 0 for integers
		// and null for strings.
		MonomerBuffConfig config = new MonomerBuffConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.StartEffect = configData[1];
			config.LifeTime = TypeFunc.GetIntFromString(configData[2]);
			config.Interval = TypeFunc.GetIntFromString(configData[3]);
			config.Resume = TypeFunc.GetIntFromString(configData[4]);
			config.AffectData = configData[5];
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
