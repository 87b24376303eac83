/*
 * Loads the Setting1 table from the config database on first use into Setting1Config entries keyed
 * by their string Key, with each Value parsed to an integer. Lookups by key log and return null
 * when the key is absent.
 */
using System.Collections.Generic;

public class Setting1Config
{
	public string Key;
	public int Value;
}

public class Setting1Table
{
	private Dictionary<string, Setting1Config> configs;
	public Dictionary<string, Setting1Config> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<string, Setting1Config>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	/// <summary>
	/// Because the dictionary has string keys, a null key makes ContainsKey throw
	/// ArgumentNullException instead of reaching the logged-null path.
	/// </summary>
	public Setting1Config GetConfigByKey(string key)
	{
		if (configs == null)
		{
			configs = new Dictionary<string, Setting1Config>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Setting1");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Setting1");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			// The empty-cell stop also means no entry is ever stored under an empty key.
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Setting1Config data = processConfigData(configs[i]);
			this.configs.Add(data.Key, data);
		}
	}
	
	private Setting1Config processConfigData(List<string> configData)
	{
		Setting1Config data = new Setting1Config();
		
		try
		{
			data.Key = configData[0]; // KEY
			data.Value = TypeFunc.GetIntFromString(configData[1]); // Value
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
