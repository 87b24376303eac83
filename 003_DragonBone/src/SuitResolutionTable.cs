/*
 * Builds a lookup of SuitResolutionConfig rows from the SuitResolution config table on first use.
 * Unlike the ID-keyed tables, entries are keyed by the Resolution value from column 0, and all
 * five columns are parsed as integers.
 */
using System.Collections.Generic;

public class SuitResolutionTable
{
	private Dictionary<int, SuitResolutionConfig> configs = null;
	
	public SuitResolutionTable()
	{
	}
	
	public Dictionary<int, SuitResolutionConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SuitResolutionConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SuitResolutionConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SuitResolutionConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			// The key here is a Resolution value. An unmatched one logs an error and returns null.
			DebugEx.Error("Can\'t find value for given key " + key + " from SuitResolution");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SuitResolution");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			SuitResolutionConfig config = processConfigData(data[i]);
			// Entries are keyed by Resolution, so two rows with the same Resolution make Add
			// throw.
			configs.Add(config.Resolution, config);
	    }
	}
	
	private SuitResolutionConfig processConfigData(List<string> configData)
	{
		SuitResolutionConfig config = new SuitResolutionConfig();
        
        try
        {
            // Column 0 is the Resolution key and columns 1 to 4 are the actor and UI rates. A
            // failure leaves the later rates at 0.
            config.Resolution = TypeFunc.GetIntFromString(configData[0]);
            
            config.ActorXRate = TypeFunc.GetIntFromString(configData[1]);
            
            config.ActorYRate = TypeFunc.GetIntFromString(configData[2]);
            
            config.UIXRate = TypeFunc.GetIntFromString(configData[3]);
            
            config.UIYRate = TypeFunc.GetIntFromString(configData[4]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
