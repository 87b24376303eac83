/*
 * Reads the Refirst_Vietnam_android table once from the config database and serves its rows as
 * Refirst_Vietnam_androidConfig objects keyed by ID. The cache field is set before loading, so the
 * null check never triggers a second read, and the dictionary lives as long as this table object.
 */
using System.Collections.Generic;

public class Refirst_Vietnam_androidConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_Vietnam_androidTable
{
	private Dictionary<int, Refirst_Vietnam_androidConfig> configs;
	public Dictionary<int, Refirst_Vietnam_androidConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_androidConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Refirst_Vietnam_androidConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Vietnam_androidConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            // A missing key is logged and answered with null, so callers must check the result
            // before using it.
            DebugEx.Error("Can't find value for given key " + key + " from Refirst_Vietnam_android");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_Vietnam_android");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Refirst_Vietnam_androidConfig data = processConfigData(configs[i]);
			this.configs.Add(data.ID, data);
		}
	}
	
	private Refirst_Vietnam_androidConfig processConfigData(List<string> configData)
	{
		Refirst_Vietnam_androidConfig data = new Refirst_Vietnam_androidConfig();
		
		// If reading a cell throws, fields assigned before it keep their values and the later ones
		// stay 0.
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
