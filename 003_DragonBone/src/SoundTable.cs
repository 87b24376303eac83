/*
 * Maps sound IDs to SoundConfig entries that hold a SoundPath string, reading the Sound config
 * table once on the first request. Later calls to either getter reuse the cached dictionary.
 */
using System.Collections.Generic;

public class SoundTable
{
	private Dictionary<int, SoundConfig> configs = null;
	
	public SoundTable()
	{
	}
	
	public Dictionary<int, SoundConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SoundConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SoundConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SoundConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			// An unknown ID is logged through DebugEx.Error and the caller gets null.
			DebugEx.Error("Can\'t find value for given key " + key + " from Sound");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "Sound");
    
		for (int i = 0; i < data.Count; i++)
	    {
			// Rows after the first one with an empty ID cell are ignored, because the method
			// returns at that point.
			if(data[i][0] == string.Empty)
				return;
			
			SoundConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SoundConfig processConfigData(List<string> configData)
	{
		SoundConfig config = new SoundConfig();
        
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            // SoundPath is taken verbatim from column 1.
            config.SoundPath = configData[1];
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
