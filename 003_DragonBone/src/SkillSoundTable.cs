/*
 * Keeps an ID-to-SkillSoundConfig map filled from the SkillSound config table; it is loaded on
 * first access and reused afterwards. Each row supplies an integer ID and an EffectName string.
 */
using System.Collections.Generic;

public class SkillSoundTable
{
	private Dictionary<int, SkillSoundConfig> configs = null;
	
	public SkillSoundTable()
	{
	}
	
	public Dictionary<int, SkillSoundConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillSoundConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SkillSoundConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillSoundConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			// Logs the missing key and returns null instead of throwing.
			DebugEx.Error("Can\'t find value for given key " + key + " from SkillSound");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SkillSound");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			SkillSoundConfig config = processConfigData(data[i]);
			// A second row with the same ID makes Add throw, and this method does not handle that
			// exception.
			configs.Add(config.ID, config);
	    }
	}
	
	private SkillSoundConfig processConfigData(List<string> configData)
	{
		SkillSoundConfig config = new SkillSoundConfig();
        
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            // EffectName is the raw text of column 1. A one-cell row leaves it null after the
            // exception is logged.
            config.EffectName = configData[1];
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
