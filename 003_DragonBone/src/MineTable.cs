/*
 * Keeps the "Mine" config table in memory as a dictionary keyed by row ID, read from the config
 * database on first request. Each row's five cells are parsed as integers into a MineConfig.
 */
using System.Collections.Generic;

/// <summary>
/// Five integer fields, filled from cells 0 to 4 in declaration order.
/// </summary>
public class MineConfig
{
	public int ID;
	public int ConsumeCurrency;
	public int ConsumeNum;
	public int UnitNum;
	public int DropItem;
}

public class MineTable
{
	private Dictionary<int, MineConfig> configs;
	
	public MineTable()
	{
	}
	
	public Dictionary<int, MineConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MineConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	/// <summary>
	/// Loads the table on first call just as GetConfig does, so either public method may be called
	/// first.
	/// </summary>
	public MineConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MineConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Mine");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Mine");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			// The empty-ID check runs before parsing, so a blank row never reaches
			// processConfigData or the dictionary.
			if (data[i][0] == string.Empty) break;
			MineConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MineConfig processConfigData(List<string> configData)
	{
		MineConfig config = new MineConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.ConsumeCurrency = TypeFunc.GetIntFromString(configData[1]);
			config.ConsumeNum = TypeFunc.GetIntFromString(configData[2]);
			config.UnitNum = TypeFunc.GetIntFromString(configData[3]);
			config.DropItem = TypeFunc.GetIntFromString(configData[4]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
