/*
 * Builds a lookup of "MercenaryExp" config rows keyed by their ID, loaded once on first use.
 * GetConfig or GetConfigByKey creates the dictionary and then calls loadConfigFromDB. That method
 * reads every row and hands each to processConfigData, which turns the string cells into a
 * MercenaryExpConfig.
 */
using System.Collections.Generic;

public class MercenaryExpTable
{
	/// <summary>
	/// Stays null until the first lookup. Once set, nothing in this class sets it again, so the
	/// table is read from the database at most once.
	/// </summary>
	private Dictionary<int, MercenaryExpConfig> configs;
	
	public MercenaryExpTable()
	{
	}
	
	public Dictionary<int, MercenaryExpConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryExpConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MercenaryExpConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryExpConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MercenaryExp");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MercenaryExp");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			// A row whose first cell is empty ends the load, and no row after it is read.
			if (data[i][0] == string.Empty) break;
			MercenaryExpConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MercenaryExpConfig processConfigData(List<string> configData)
	{
		MercenaryExpConfig config = new MercenaryExpConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Level = TypeFunc.GetIntFromString(configData[1]);
			config.LevelExp = TypeFunc.GetIntFromString(configData[2]);
			config.DigGoldBase = TypeFunc.GetIntFromString(configData[3]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
