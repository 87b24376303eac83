/*
 * Caches the DailyQuest table of the config database as DailyQuestConfig objects keyed by ID.
 * Whichever public accessor is called first loads them. The load walks the rows in order and stops
 * at the first row whose first cell is empty.
 */
using System.Collections.Generic;
using System;

public class DailyQuestConfig
{
	public int ID;
	public int QuestType;
	public string QuestName;

	public DailyQuestConfig()
	{
		}
}

public class DailyQuestTable
{
	private Dictionary<int, DailyQuestConfig> configs;
	
		public Dictionary<int, DailyQuestConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DailyQuestConfig>();
			loadConfigFromDB();
			}
		return configs;
		}
	
		public DailyQuestConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DailyQuestConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from DailyQuest");
			return null;
			}
		return configs[key];
		}
	
	private void loadConfigFromDB()
	{
		List<List<string>> table = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "DailyQuest");
		int totalcount = table.Count;
		for (int i = 0; i < totalcount; ++i)
		{
			if (table[i][0] == string.Empty)
			{
				return;
				}
			DailyQuestConfig config = processConfigData(table[i]);
			// Dictionary.Add throws on a repeated ID, so a duplicate row ends the load with only
			// the earlier rows stored.
			configs.Add(config.ID, config);
			}
		}
	
	private DailyQuestConfig processConfigData(List<string> configData)
	{
		DailyQuestConfig config = new DailyQuestConfig();
		
		// If a cell is missing or a conversion throws, the exception is logged and the partly
		// filled config is still returned. For example, a two-cell row leaves QuestName null.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.QuestType = TypeFunc.GetIntFromString(configData[1]);
			config.QuestName = configData[2];
			}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
			}
		return config;
		}
}
