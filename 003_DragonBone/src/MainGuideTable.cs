/*
 * Loads the MainGuide table into MainGuideConfig records keyed by ID on the first GetConfig or
 * GetConfigByKey call and keeps them in memory. MainGuide uses ActivaLevel and DethLevel as
 * event-logic IDs, Type to choose how it starts, StartSubGuide and EndSubGuide for its first and
 * last sub guide, and NextMainGuide as the guide that follows.
 */
using System;
using System.Collections.Generic;

public class MainGuideConfig
{
	public int ID;
	public int Type;
	public int ActivaLevel;
	public int DethLevel;
	public int NextMainGuide;
	public int StartSubGuide;
	public int EndSubGuide;
}

public class MainGuideTable
{
	private Dictionary<int, MainGuideConfig > configs;

	public	MainGuideTable()
	{
	}

	public  Dictionary<int, MainGuideConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MainGuideConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public MainGuideConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MainGuideConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from MainGuide");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MainGuide");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				MainGuideConfig record = processConfigData(dbTable[i]);
				// A duplicate ID makes Add throw here, which ends the load with that exception.
				configs.Add(record.ID, record);
			}
		}
	}

	private MainGuideConfig processConfigData(List<string> configData)
	{
		MainGuideConfig config = new MainGuideConfig();
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			// All seven columns, 0 to 6, are parsed as ints in declaration order. A shorter row
			// leaves the remaining fields at 0.
			config.Type = TypeFunc.GetIntFromString(configData[1]);
			config.ActivaLevel = TypeFunc.GetIntFromString(configData[2]);
			config.DethLevel = TypeFunc.GetIntFromString(configData[3]);
			config.NextMainGuide = TypeFunc.GetIntFromString(configData[4]);
			config.StartSubGuide = TypeFunc.GetIntFromString(configData[5]);
			config.EndSubGuide = TypeFunc.GetIntFromString(configData[6]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
