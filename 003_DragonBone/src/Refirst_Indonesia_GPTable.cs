/*
 * Loads the Refirst_Indonesia_GP rows from the config database on first use and keeps them in a
 * dictionary keyed by integer ID. Both public getters run the same null check, so whichever is
 * called first fills the cache through loadConfigFromDB. That method turns each raw row into an
 * object with processConfigData.
 */
using System.Collections.Generic;

public class Refirst_Indonesia_GPTable
{
	private Dictionary<int, Refirst_Indonesia_GPConfig> configs;
	public Dictionary<int, Refirst_Indonesia_GPConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Indonesia_GPConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Refirst_Indonesia_GPConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_Indonesia_GPConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Refirst_Indonesia_GP");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		// This local list hides the field of the same name, so the insert below must write through
		// this.configs.
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_Indonesia_GP");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Refirst_Indonesia_GPConfig data = processConfigData(configs[i]);
			this.configs.Add(data.ID, data);
		}
	}
	
	private Refirst_Indonesia_GPConfig processConfigData(List<string> configData)
	{
		Refirst_Indonesia_GPConfig data = new Refirst_Indonesia_GPConfig();
		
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
