/*
 * Loads SubGuide rows from the config database into SubGuideConfig objects keyed by ID on the
 * first call to either getter, and keeps them for the table's lifetime. NextSubGuide is kept as a
 * raw string, while the other eight columns are converted to integers by
 * TypeFunc.GetIntFromString.
 */
using System.Collections.Generic;

public class SubGuideTable
{
	private Dictionary<int, SubGuideConfig> configs = null;
	
	public SubGuideTable()
	{
	}
	
	public Dictionary<int, SubGuideConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SubGuideConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	
	public SubGuideConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, SubGuideConfig>();
			loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			// A missing key is reported and null is returned, so every caller needs a null check.
			DebugEx.Error("Can\'t find value for given key " + key + " from SubGuide");
			return null;
		}
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "SubGuide");
    
		for (int i = 0; i < data.Count; i++)
	    {
			// A blank first cell stops the load, and every later row is dropped.
			if(data[i][0] == string.Empty)
				return;
			
			SubGuideConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
	    }
	}
	
	private SubGuideConfig processConfigData(List<string> configData)
	{
		SubGuideConfig config = new SubGuideConfig();
        
        // If the row has fewer than nine cells, the first missing index throws. For example, with
        // five cells EndEventID is set, and DialogueID and the later fields stay 0.
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            
            config.ActiveUI = TypeFunc.GetIntFromString(configData[1]);
            
            // Column 2 is copied as text into NextSubGuide without parsing.
            config.NextSubGuide = configData[2];
            
            config.EndControlType = TypeFunc.GetIntFromString(configData[3]);
            
            config.EndEventID = TypeFunc.GetIntFromString(configData[4]);
            
            config.DialogueID = TypeFunc.GetIntFromString(configData[5]);
            
            config.MessageBoxID = TypeFunc.GetIntFromString(configData[6]);
            
            config.ClickGuideID = TypeFunc.GetIntFromString(configData[7]);
            
            config.SkipBox = TypeFunc.GetIntFromString(configData[8]);
            
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
         
        return config;
	}
}
