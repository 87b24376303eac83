/*
 * Lazily loads the SpecialSkill config table into a SpecialSkillConfig cache keyed by ID and
 * shared by both public getters. Each of the eleven columns is converted with
 * TypeFunc.GetIntFromString: column 0 becomes ID, column 1 becomes SkillType, and columns 2 to 10
 * become SkillParam1 through SkillParam9.
 */
using System.Collections.Generic;

public class SpecialSkillTable
{
	/// <summary>
	/// Remains null until the first getter call, so each new table instance starts empty and loads
	/// again.
	/// </summary>
	private Dictionary<int, SpecialSkillConfig> configs = null;
	
	public SpecialSkillTable()
	{
	}
	
	public Dictionary<int, SpecialSkillConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SpecialSkillConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SpecialSkillConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SpecialSkillConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from SpecialSkill");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SpecialSkill");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			SpecialSkillConfig config = processConfigData(data[i]);
			// Entries are keyed by the parsed ID, and Add throws if two rows share one.
			configs.Add(config.ID, config);
	    }
	}
	
	private SpecialSkillConfig processConfigData(List<string> configData)
	{
		SpecialSkillConfig config = new SpecialSkillConfig();
        
        // Each parameter column sits one index above its number, so SkillParamN reads
        // configData[N+1]. A seven-cell row fills up to SkillParam5; then index 7 throws, the
        // error is logged, and SkillParam6 to SkillParam9 stay 0.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.SkillType = TypeFunc.GetIntFromString(configData[1]);
            
            config.SkillParam1 = TypeFunc.GetIntFromString(configData[2]);
            
            config.SkillParam2 = TypeFunc.GetIntFromString(configData[3]);
            
            config.SkillParam3 = TypeFunc.GetIntFromString(configData[4]);
            
            config.SkillParam4 = TypeFunc.GetIntFromString(configData[5]);
            
            config.SkillParam5 = TypeFunc.GetIntFromString(configData[6]);
            
            config.SkillParam6 = TypeFunc.GetIntFromString(configData[7]);
            
            config.SkillParam7 = TypeFunc.GetIntFromString(configData[8]);
            
            config.SkillParam8 = TypeFunc.GetIntFromString(configData[9]);
            
            config.SkillParam9 = TypeFunc.GetIntFromString(configData[10]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
