/*
 * Lazily builds and caches a map from ID to SignConfig, read from the Sign table of the config
 * database the first time either public getter runs. Each row is a list of strings parsed by
 * column position, and loading stops at the first row whose first cell is empty.
 */
using System.Collections.Generic;

public class SignTable
{
	/// <summary>
	/// Stays null until the first access. Both getters create it and then fill it, so one instance
	/// loads at most once.
	/// </summary>
	private Dictionary<int, SignConfig> configs = null;
	
	public SignTable()
	{
	}
	
	public Dictionary<int, SignConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SignConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SignConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SignConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from Sign");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "Sign");
    
		for (int i = 0; i < data.Count; i++)
	    {
			// This uses return rather than continue, so every row after a blank ID cell is
			// skipped.
			if(data[i][0] == string.Empty)
				return;
			
			SignConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SignConfig processConfigData(List<string> configData)
	{
		SignConfig config = new SignConfig();
        
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.PropId = TypeFunc.GetIntFromString(configData[1]);
            
            config.Number = TypeFunc.GetIntFromString(configData[2]);
            
            config.VipLevel = TypeFunc.GetIntFromString(configData[3]);
            
            config.Month = TypeFunc.GetIntFromString(configData[4]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
