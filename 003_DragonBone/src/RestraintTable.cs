/*
 * Loads the Restraint table once from the config database into RestraintConfig objects keyed by
 * ID. Each object holds three integer Armor values read from columns 1 to 3. Lookups by key log
 * and return null when the ID is absent.
 */
using System.Collections.Generic;

public class RestraintConfig
{
	public int ID;
	public int Armor1;
	public int Armor2;
	public int Armor3;
}

public class RestraintTable
{
	private Dictionary<int, RestraintConfig> configs;
	public Dictionary<int, RestraintConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, RestraintConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public RestraintConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, RestraintConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Restraint");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Restraint");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			RestraintConfig data = processConfigData(configs[i]);
			// A duplicate ID makes Dictionary.Add throw out of the getter; because the field was
			// already set, later calls return the rows added before it and do not reload.
			this.configs.Add(data.ID, data);
		}
	}
	
	private RestraintConfig processConfigData(List<string> configData)
	{
		RestraintConfig data = new RestraintConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.Armor1 = TypeFunc.GetIntFromString(configData[1]);
			data.Armor2 = TypeFunc.GetIntFromString(configData[2]);
			// A row with fewer than four cells throws here and leaves Armor3 at 0.
			data.Armor3 = TypeFunc.GetIntFromString(configData[3]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
