/*
 * Caches the Setting table from the config database as SettingConfig pairs of key and value
 * strings, indexed by Key and read on first use by either getter. Neither cell is converted, so
 * callers parse Value themselves.
 */
using System.Collections.Generic;

public class SettingConfig
{
	public string Key;
	public string Value;
}

public class SettingTable
{
	private Dictionary<string, SettingConfig> configs;
	public Dictionary<string, SettingConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<string, SettingConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public SettingConfig GetConfigByKey(string key)
	{
		if (configs == null)
		{
			configs = new Dictionary<string, SettingConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Setting");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Setting");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			SettingConfig data = processConfigData(configs[i]);
			// Setting keys must be unique; Dictionary.Add throws on a repeat, which leaves the
			// earlier rows cached with no reload.
			this.configs.Add(data.Key, data);
		}
	}
	
	private SettingConfig processConfigData(List<string> configData)
	{
		SettingConfig data = new SettingConfig();
		
		try
		{
			data.Key = configData[0]; // KEY
			// A one-cell row throws here, and the entry is still stored with Value null.
			data.Value = configData[1]; // Value
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
