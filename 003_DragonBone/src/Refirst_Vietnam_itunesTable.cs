/*
 * Loads the Refirst_Vietnam_itunes config table into memory on first access and looks rows up by
 * integer ID. loadConfigFromDB walks the raw string rows, processConfigData maps cells 0 to 2 onto
 * ID, Price and GoldNumber, and each result is stored under its parsed ID.
 */
using System.Collections.Generic;

public class Refirst_Vietnam_itunesConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_Vietnam_itunesTable
{
	private Dictionary<int, Refirst_Vietnam_itunesConfig> configs;
	public Dictionary<int, Refirst_Vietnam_itunesConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_itunesConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Refirst_Vietnam_itunesConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_itunesConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Refirst_Vietnam_itunes");
			return null;
		}
		
		// ContainsKey followed by the indexer makes two lookups; the earlier check is what turns a
		// missing key into a logged null instead of a KeyNotFoundException.
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_Vietnam_itunes");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Refirst_Vietnam_itunesConfig data = processConfigData(configs[i]);
			// Entries are keyed by the parsed ID, not by row position.
			this.configs.Add(data.ID, data);
		}
	}
	
	private Refirst_Vietnam_itunesConfig processConfigData(List<string> configData)
	{
		Refirst_Vietnam_itunesConfig data = new Refirst_Vietnam_itunesConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.Price = TypeFunc.GetIntFromString(configData[1]);
			data.GoldNumber = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
