/*
 * Loads the Describe table from the config database into DescribeConfig objects keyed by ID. This
 * happens the first time GetConfig or GetConfigByKey runs, and the cached dictionary is returned
 * after that. Each row supplies an integer ID followed by four text cells, which are copied as
 * they are.
 */
using System.Collections.Generic;
using System;

public class DescribeConfig
{
	public int ID;
	public string Name;
	public string Describe;
	public string Tips;
	public string Icon;

	public DescribeConfig()
	{
		}
}

public class DescribeTable
{
	private Dictionary<int, DescribeConfig> configs;
	
		public Dictionary<int, DescribeConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DescribeConfig>();
			loadConfigFromDB();
			}
		return configs;
		}
	
		public DescribeConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DescribeConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Describe");
			return null;
			}
		return configs[key];
		}
	
	private void loadConfigFromDB()
	{
		List<List<string>> table = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Describe");
		int totalcount = table.Count;
		for (int i = 0; i < totalcount; ++i)
		{
			if (table[i][0] == string.Empty)
			{
				// Returning here ends the whole load, not just this row.
				return;
				}
			DescribeConfig config = processConfigData(table[i]);
			configs.Add(config.ID, config);
			}
		}
	
	private DescribeConfig processConfigData(List<string> configData)
	{
		DescribeConfig config = new DescribeConfig();
		
		// Exceptions are logged rather than rethrown, so a short row still yields a config. A
		// three-cell row keeps ID, Name and Describe and leaves Tips and Icon null.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Name = configData[1];
			config.Describe = configData[2];
			config.Tips = configData[3];
			config.Icon = configData[4];
			}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
			}
		return config;
		}
}
