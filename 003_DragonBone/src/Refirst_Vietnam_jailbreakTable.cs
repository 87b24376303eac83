/*
 * Caches the Refirst_Vietnam_jailbreak table from the config database as objects keyed by ID,
 * filled the first time either getter is called. Both getters repeat the same null check and call
 * loadConfigFromDB. That method feeds each raw row through processConfigData before inserting it.
 */
using System.Collections.Generic;

public class Refirst_Vietnam_jailbreakConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_Vietnam_jailbreakTable
{
	private Dictionary<int, Refirst_Vietnam_jailbreakConfig> configs;
	public Dictionary<int, Refirst_Vietnam_jailbreakConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_jailbreakConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Refirst_Vietnam_jailbreakConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_jailbreakConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Refirst_Vietnam_jailbreak");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_Vietnam_jailbreak");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			// An empty first cell marks the end of the data: the loop breaks there instead of
			// skipping, so a blank row in the middle hides every row below it.
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Refirst_Vietnam_jailbreakConfig data = processConfigData(configs[i]);
			this.configs.Add(data.ID, data);
		}
	}
	
	private Refirst_Vietnam_jailbreakConfig processConfigData(List<string> configData)
	{
		Refirst_Vietnam_jailbreakConfig data = new Refirst_Vietnam_jailbreakConfig();
		
		try
		{
			// Column 0 has to hold the ID because it becomes the dictionary key.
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
