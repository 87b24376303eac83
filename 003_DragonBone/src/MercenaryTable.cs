/*
 * Lazily loads the "Mercenary" config table into a dictionary keyed by ID and serves whole-table
 * and single-key lookups from it. Each database row is a list of cell strings, mapped to
 * MercenaryConfig fields by column position 0 to 13.
 */
using System.Collections.Generic;

public class MercenaryTable
{
	private Dictionary<int, MercenaryConfig> configs;
	
	public MercenaryTable()
	{
	}
	
	/// <summary>
	/// Returns the cached dictionary itself, not a copy, so any entry a caller adds or removes
	/// changes what GetConfigByKey later sees.
	/// </summary>
	public Dictionary<int, MercenaryConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MercenaryConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Mercenary");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Mercenary");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MercenaryConfig config = processConfigData(data[i]);
			// Dictionary.Add throws on a duplicate ID, and nothing here catches it. Because
			// configs is already non-null by then, the table stays partly filled and is not loaded
			// again.
			configs.Add(config.ID, config);
		}
	}
	
	private MercenaryConfig processConfigData(List<string> configData)
	{
		MercenaryConfig config = new MercenaryConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Value = TypeFunc.GetIntFromString(configData[1]);
			config.GameEventID = TypeFunc.GetIntFromString(configData[2]);
			config.SystemID = TypeFunc.GetIntFromString(configData[3]);
			config.IfCapion = TypeFunc.GetIntFromString(configData[4]);
			config.TextString = configData[5];
			config.SystemDesc = configData[6];
			config.MessageID = TypeFunc.GetIntFromString(configData[7]);
			config.SystemName = configData[8];
			config.SystemIconAtlas = configData[9];
			config.SystemIconName = configData[10];
			config.SystemDesc1 = configData[11];
			config.SystemDesc2 = configData[12];
			config.Visable = TypeFunc.GetIntFromString(configData[13]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
