/*
 * Caches the LuckyDraw table, where each row has an ID, a ConsumeCurrency, a ConsumeNum and a
 * DropItem, all ints. The first GetConfig or GetConfigByKey call fills a dictionary keyed by ID
 * from the config database, and later calls return that same dictionary.
 */
using System;
using System.Collections.Generic;

public class LuckyDrawConfig
{
	public int ID;
	public int ConsumeCurrency;
	public int ConsumeNum;
	public int DropItem;
}

public class LuckyDrawTable
{
	private Dictionary<int, LuckyDrawConfig > configs;

	public	LuckyDrawTable()
	{
	}

	/// <summary>
	/// Hands back the cached dictionary object, not a copy, so changes made through it persist for
	/// all later lookups.
	/// </summary>
	public  Dictionary<int, LuckyDrawConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LuckyDrawConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public LuckyDrawConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LuckyDrawConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from LuckyDraw");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LuckyDraw");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// A blank ID cell stops the load, and the rows after it are skipped.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				LuckyDrawConfig record = processConfigData(dbTable[i]);
				configs.Add(record.ID, record);
			}
		}
	}

	private LuckyDrawConfig processConfigData(List<string> configData)
	{
		// Fields that a short row cannot reach keep their default of 0.
		LuckyDrawConfig config = new LuckyDrawConfig();
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			config.ConsumeCurrency = TypeFunc.GetIntFromString(configData[1]);
			config.ConsumeNum = TypeFunc.GetIntFromString(configData[2]);
			config.DropItem = TypeFunc.GetIntFromString(configData[3]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
