/*
 * Lazily builds an ID-keyed dictionary of Refirst_Vietnam_googleplayConfig rows from the
 * Refirst_Vietnam_googleplay table in the config database. GetConfig hands back the cached
 * dictionary instance itself, so any change a caller makes is seen by every later lookup.
 * GetConfigByKey checks the same cache and logs unknown keys.
 */
using System.Collections.Generic;

public class Refirst_Vietnam_googleplayConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_Vietnam_googleplayTable
{
	private Dictionary<int, Refirst_Vietnam_googleplayConfig> configs;
	public Dictionary<int, Refirst_Vietnam_googleplayConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_googleplayConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Refirst_Vietnam_googleplayConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_googleplayConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Refirst_Vietnam_googleplay");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_Vietnam_googleplay");
		// The row count is read once before the loop; each row up to the first one with an empty
		// first cell is parsed and added.
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Refirst_Vietnam_googleplayConfig data = processConfigData(configs[i]);
			this.configs.Add(data.ID, data);
		}
	}
	
	private Refirst_Vietnam_googleplayConfig processConfigData(List<string> configData)
	{
		Refirst_Vietnam_googleplayConfig data = new Refirst_Vietnam_googleplayConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.Price = TypeFunc.GetIntFromString(configData[1]);
			data.GoldNumber = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (System.Exception e)
		{
			// On a bad row the error is only logged, and the partly filled object is still
			// returned and inserted.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
