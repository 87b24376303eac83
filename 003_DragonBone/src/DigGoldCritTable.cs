/*
 * Loads the DigGoldCrit table of the config database into DigGoldCritConfig objects keyed by ID
 * and caches them. The dictionary is filled on the first call to either accessor. Each row holds
 * three integer cells: ID, CritNum and CritRate.
 */
using System.Collections.Generic;
using System;

public class DigGoldCritConfig
{
	public int ID;
	public int CritNum;
	public int CritRate;

	public DigGoldCritConfig()
	{
		}
}

public class DigGoldCritTable
{
	private Dictionary<int, DigGoldCritConfig> configs;
	
		public Dictionary<int, DigGoldCritConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DigGoldCritConfig>();
			loadConfigFromDB();
			}
		return configs;
		}
	
		public DigGoldCritConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DigGoldCritConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from DigGoldCrit");
			return null;
			}
		return configs[key];
		}
	
	private void loadConfigFromDB()
	{
		List<List<string>> table = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "DigGoldCrit");
		int totalcount = table.Count;
		for (int i = 0; i < totalcount; ++i)
		{
			// Rows after the first one with an empty first cell are never read.
			if (table[i][0] == string.Empty)
			{
				return;
				}
			DigGoldCritConfig config = processConfigData(table[i]);
			configs.Add(config.ID, config);
			}
		}
	
	private DigGoldCritConfig processConfigData(List<string> configData)
	{
		DigGoldCritConfig config = new DigGoldCritConfig();
		
		// A conversion or index failure is logged, not thrown, so the row is still added. If
		// reading the ID cell throws, ID stays 0 and the entry is stored under key 0.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.CritNum = TypeFunc.GetIntFromString(configData[1]);
			config.CritRate = TypeFunc.GetIntFromString(configData[2]);
			}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
			}
		return config;
		}
}
