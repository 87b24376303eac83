/*
 * Reads the StoryEffect config table once into StoryEffectConfig objects keyed by ID, each
 * carrying a Name and an EffectName string. The first call to GetConfig or GetConfigByKey triggers
 * the load, and later calls return the cached data.
 */
using System.Collections.Generic;

public class StoryEffectTable
{
	private Dictionary<int, StoryEffectConfig> configs = null;
	
	public StoryEffectTable()
	{
	}
	
	public Dictionary<int, StoryEffectConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, StoryEffectConfig>();
			loadConfigFromDB();
		}
		// Returns the cached dictionary itself, not a copy.
		return configs;
	}
	
	public StoryEffectConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, StoryEffectConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from StoryEffect");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "StoryEffect");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			StoryEffectConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private StoryEffectConfig processConfigData(List<string> configData)
	{
		StoryEffectConfig config = new StoryEffectConfig();
        
        // Only column 0 is converted to a number. A failure at any index is logged, and the partly
        // filled object is returned and stored.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.Name = configData[1];
            
            config.EffectName = configData[2];
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
