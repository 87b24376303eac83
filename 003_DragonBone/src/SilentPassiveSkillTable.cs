/*
 * Reads the SilentPassiveSkill table once, turns each row into a SilentPassiveSkillConfig and
 * serves the results by ID. Either public method triggers the load while the cache is still null,
 * and afterwards both read the same dictionary.
 */
using System.Collections.Generic;

public class SilentPassiveSkillTable
{
	private Dictionary<int, SilentPassiveSkillConfig> configs = null;
	
	public SilentPassiveSkillTable()
	{
	}
	
	public Dictionary<int, SilentPassiveSkillConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SilentPassiveSkillConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SilentPassiveSkillConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SilentPassiveSkillConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			// A missing key logs an error and returns null, so callers must check for null.
			DebugEx.Error("Can\'t find value for given key " + key + " from SilentPassiveSkill");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SilentPassiveSkill");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			SilentPassiveSkillConfig config = processConfigData(data[i]);
			// Dictionary.Add throws on a repeated ID, and nothing here catches it.
			configs.Add(config.ID, config);
	    }
	}
	
	private SilentPassiveSkillConfig processConfigData(List<string> configData)
	{
		SilentPassiveSkillConfig config = new SilentPassiveSkillConfig();
        
        // Any failure is logged and the half-filled object is still returned. For example, a row
        // with only three cells makes configData[3] throw, leaving TrigerParam at 0.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.TriggerType = TypeFunc.GetIntFromString(configData[1]);
            
            config.Condition = TypeFunc.GetIntFromString(configData[2]);
            
            config.TrigerParam = TypeFunc.GetIntFromString(configData[3]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
