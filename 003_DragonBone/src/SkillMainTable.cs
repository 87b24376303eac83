/*
 * Provides SkillMainConfig records by ID, reading the whole SkillMain table of the config database
 * into a dictionary the first time either getter is called. A full row has thirteen cells in fixed
 * order. Text cells such as Name, Describe and the icon names are copied as they are, and numeric
 * ones are converted with TypeFunc.GetIntFromString.
 */
using System.Collections.Generic;

public class SkillMainTable
{
	private Dictionary<int, SkillMainConfig> configs = null;
	
	public SkillMainTable()
	{
	}
	
	public Dictionary<int, SkillMainConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillMainConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SkillMainConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SkillMainConfig>();
			loadConfigFromDB();
		}
		
		// ContainsKey guards the indexer, which would otherwise throw KeyNotFoundException for an
		// absent key. Here a miss is logged instead and null is returned.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can\'t find value for given key " + key + " from SkillMain");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SkillMain");
    
		for (int i = 0; i < data.Count; i++)
	    {
			if(data[i][0] == string.Empty)
				return;
			
			SkillMainConfig config = processConfigData(data[i]);
			// Each entry is stored under the ID parsed from column 0.
			configs.Add(config.ID, config);
	    }
	}
	
	private SkillMainConfig processConfigData(List<string> configData)
	{
		SkillMainConfig config = new SkillMainConfig();
        
        // Exceptions are only logged. For example, a ten-cell row sets the fields through Range,
        // then configData[10] throws and AffectData and the later fields stay null.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.Name = configData[1];
            
            config.Describe = configData[2];
            
            config.FightingCoefficient = TypeFunc.GetIntFromString(configData[3]);
            
            config.SkillIconAtlas = configData[4];
            
            config.SkillIconName = configData[5];
            
            config.SkillType = TypeFunc.GetIntFromString(configData[6]);
            
            config.SubSkillID = TypeFunc.GetIntFromString(configData[7]);
            
            config.Target = TypeFunc.GetIntFromString(configData[8]);
            
            config.Range = TypeFunc.GetIntFromString(configData[9]);
            
            // AffectData, AffectUpanishadSkillID and DecreaseUpanishadSkillCD stay as unparsed
            // strings.
            config.AffectData = configData[10];
            
            config.AffectUpanishadSkillID = configData[11];
            
            config.DecreaseUpanishadSkillCD = configData[12];
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
