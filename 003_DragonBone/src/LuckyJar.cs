/*
 * Loads the two-column LuckyJar table, ID and DropItem, into a dictionary keyed by ID on first use
 * and serves it from memory after that.
 */
using System;
using System.Collections.Generic;

public class LuckyJarConfig
{
	public int ID;
	public int DropItem;
}

public class LuckyJarTable
{
	private Dictionary<int, LuckyJarConfig > configs;

	public	LuckyJarTable()
	{
	}

	public  Dictionary<int, LuckyJarConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LuckyJarConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// Triggers the one-time load if needed. An ID that is not in the table is logged and yields
	/// null.
	/// </summary>
	public LuckyJarConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LuckyJarConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from LuckyJar");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LuckyJar");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				LuckyJarConfig record = processConfigData(dbTable[i]);
				configs.Add(record.ID, record);
			}
		}
	}

	private LuckyJarConfig processConfigData(List<string> configData)
	{
		LuckyJarConfig config = new LuckyJarConfig();
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			// A row with only an ID cell throws on this index. The catch logs it, and the record
			// is kept with DropItem 0.
			config.DropItem = TypeFunc.GetIntFromString(configData[1]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
