/*
 * Reads the SceneBuff table from the config database once and keeps SceneBuffConfig rows keyed by
 * ID for later lookups. processConfigData parses columns 0 to 4 in order, converting four of them
 * to integers and keeping OffsetPos as the raw cell text.
 */
using System.Collections.Generic;

public class SceneBuffConfig
{
	public int ID;
	public int NPCID;
	public int LifeTime;
	public string OffsetPos;
	public int BindTarget;
}

public class SceneBuffTable
{
	private Dictionary<int, SceneBuffConfig> configs;
	public Dictionary<int, SceneBuffConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SceneBuffConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public SceneBuffConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SceneBuffConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            // Unknown IDs are reported through DebugEx and yield null rather than an exception.
            DebugEx.Error("Can't find value for given key " + key + " from SceneBuff");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "SceneBuff");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			SceneBuffConfig data = processConfigData(configs[i]);
			// The insert uses this.configs because the local list above hides the field.
			this.configs.Add(data.ID, data);
		}
	}
	
	private SceneBuffConfig processConfigData(List<string> configData)
	{
		SceneBuffConfig data = new SceneBuffConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.NPCID = TypeFunc.GetIntFromString(configData[1]); // NPCID
			data.LifeTime = TypeFunc.GetIntFromString(configData[2]);
			// OffsetPos is copied without parsing, so no format is enforced at load time.
			data.OffsetPos = configData[3];
			data.BindTarget = TypeFunc.GetIntFromString(configData[4]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
