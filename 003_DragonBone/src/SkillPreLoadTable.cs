/*
 * Loads the all-integer SkillPreLoad table once into a dictionary of SkillPreLoadConfig keyed by
 * ID. GetConfig and GetConfigByKey share the lazy-load check, so whichever is called first
 * performs the database read.
 */
using System.Collections.Generic;

public class SkillPreLoadTable
{
	private Dictionary<int, SkillPreLoadConfig> configs = null;
	
	public SkillPreLoadTable()
	{
	}
	
	public Dictionary<int, SkillPreLoadConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillPreLoadConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SkillPreLoadConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillPreLoadConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from SkillPreLoad");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		// The result is used as rows of cell strings, with column 0 holding the ID.
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SkillPreLoad");
    
		for (int i = 0; i < data.Count; i++)
	    {
			// An empty first cell is treated as the end of the data: return stops the loop, so no
			// later row is loaded.
			if(data[i][0] == string.Empty)
				return;
			
			SkillPreLoadConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SkillPreLoadConfig processConfigData(List<string> configData)
	{
		SkillPreLoadConfig config = new SkillPreLoadConfig();
        
        // Six cells are read by position. If one is missing, the error is logged and the config is
        // still added under its ID, with the later fields left at 0.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.BindEffect1 = TypeFunc.GetIntFromString(configData[1]);
            
            config.BindEffect2 = TypeFunc.GetIntFromString(configData[2]);
            
            config.BindEffect3 = TypeFunc.GetIntFromString(configData[3]);
            
            config.FlyEffect1 = TypeFunc.GetIntFromString(configData[4]);
            
            config.FlyEffect2 = TypeFunc.GetIntFromString(configData[5]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
