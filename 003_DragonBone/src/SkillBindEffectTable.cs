/*
 * Loads the SkillBindEffect config table into an ID-keyed cache on first use and hands out one
 * SkillBindEffectConfig per row. Columns are mapped by position: Name, EffectName and OffsetPos
 * are copied as raw strings, and the rest are converted with TypeFunc.GetIntFromString.
 */
using System.Collections.Generic;

public class SkillBindEffectTable
{
	private Dictionary<int, SkillBindEffectConfig> configs = null;
	
	public SkillBindEffectTable()
	{
	}
	
	public Dictionary<int, SkillBindEffectConfig> GetConfig()
	{
		if(configs == null)
		{
			// The dictionary must exist before loadConfigFromDB runs, because loading adds
			// straight into this field.
			configs = new Dictionary<int, SkillBindEffectConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SkillBindEffectConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillBindEffectConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from SkillBindEffect");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SkillBindEffect");
    
		for (int i = 0; i < data.Count; i++)
	    {
			// A row with an empty first cell ends the whole load, and the rows after it are never
			// read.
			if(data[i][0] == string.Empty)
				return;
			
			SkillBindEffectConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SkillBindEffectConfig processConfigData(List<string> configData)
	{
		SkillBindEffectConfig config = new SkillBindEffectConfig();
        
        // If an index throws, the object keeps what was set before the failure. For example, a
        // 6-cell row fills ID through WidthOffset and leaves BeforeOrAfter at 0 and OffsetPos
        // null.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.Name = configData[1];
            
            config.EffectName = configData[2];
            
            config.CareDir = TypeFunc.GetIntFromString(configData[3]);
            
            config.HeightOffset = TypeFunc.GetIntFromString(configData[4]);
            
            config.WidthOffset = TypeFunc.GetIntFromString(configData[5]);
            
            config.BeforeOrAfter = TypeFunc.GetIntFromString(configData[6]);
            
            // OffsetPos is stored as the raw cell text and is not parsed here.
            config.OffsetPos = configData[7];
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
