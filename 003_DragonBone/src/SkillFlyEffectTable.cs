/*
 * Caches SkillFlyEffect rows from the config database as SkillFlyEffectConfig objects keyed by ID,
 * filling the cache the first time GetConfig or GetConfigByKey runs. The start and end offset
 * columns are kept as raw strings, and the other non-name columns go through
 * TypeFunc.GetIntFromString.
 */
using System.Collections.Generic;

public class SkillFlyEffectTable
{
	/// <summary>
	/// Shared by both getters. Once it is non-null it is never rebuilt, even if the table produced
	/// no rows.
	/// </summary>
	private Dictionary<int, SkillFlyEffectConfig> configs = null;
	
	public SkillFlyEffectTable()
	{
	}
	
	public Dictionary<int, SkillFlyEffectConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillFlyEffectConfig>();
			loadConfigFromDB();
		}
		// This returns the live cached dictionary, so any change a caller makes to it is seen by
		// every later lookup.
		return configs;
	}
	
	public SkillFlyEffectConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillFlyEffectConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from SkillFlyEffect");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SkillFlyEffect");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			SkillFlyEffectConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SkillFlyEffectConfig processConfigData(List<string> configData)
	{
		SkillFlyEffectConfig config = new SkillFlyEffectConfig();
        
        // Columns 6 and 7 hold StartOffsetPos and EndOffsetPos. A row with fewer than eight cells
        // throws at the first missing index, and the remaining fields keep their defaults.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.Name = configData[1];
            
            config.EffectName = configData[2];
            
            config.HeightOffset = TypeFunc.GetIntFromString(configData[3]);
            
            config.WidthOffset = TypeFunc.GetIntFromString(configData[4]);
            
            config.BeforeOrAfter = TypeFunc.GetIntFromString(configData[5]);
            
            config.StartOffsetPos = configData[6];
            
            config.EndOffsetPos = configData[7];
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
