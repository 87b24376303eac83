/*
 * Caches SortValue rows, each an ID paired with an ItemID, in a dictionary keyed by ID that is
 * built from the config database on first use. GetConfig returns the whole map and GetConfigByKey
 * returns one entry.
 */
using System.Collections.Generic;

public class SortValueTable
{
	private Dictionary<int, SortValueConfig> configs = null;
	
	public SortValueTable()
	{
	}
	
	public Dictionary<int, SortValueConfig> GetConfig()
	{
		if(configs == null)
		{
			// Creating the dictionary before the load marks it as loaded, so later calls never
			// repeat the read, even if loading stops partway.
			configs = new Dictionary<int, SortValueConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SortValueConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SortValueConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from SortValue");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SortValue");
    
		for (int i = 0; i < data.Count; i++)
	    {
			// Only cell 0 is checked; a blank ID ends the load.
			if(data[i][0] == string.Empty)
				return;
			
			SortValueConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SortValueConfig processConfigData(List<string> configData)
	{
		SortValueConfig config = new SortValueConfig();
        
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.ItemID = TypeFunc.GetIntFromString(configData[1]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
