/*
 * Caches the Main config table. Each MainConfig row links an ID to a string UpgradeID and nine
 * further int IDs: describe, trigger, target, affect, last, pre, fly, hit and trigger-more.
 * GetConfig and GetConfigByKey both load the table from the config database on first use and then
 * reuse the dictionary.
 */
using System;
using System.Collections.Generic;

public class MainConfig
{
	public int ID;
	public string UpgradeID;
	public int DescribeID;
	public int TriggerID;
	public int TargetID;
	public int AffectID;
	public int LastID;
	public int PreID;
	public int FlyID;
	public int HitID;
	public int TriggerMoreID;
}

public class MainTable
{
	private Dictionary<int, MainConfig > configs;

	public	MainTable()
	{
	}

	public  Dictionary<int, MainConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MainConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public MainConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MainConfig>();
			loadConfigFromDB();
		}
		// Absent IDs are logged and return null, so callers need a null check before using the
		// record.
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from Main");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Main");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// Loading ends at the first row whose column 0 is empty.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				MainConfig record = processConfigData(dbTable[i]);
				configs.Add(record.ID, record);
			}
		}
	}

	private MainConfig processConfigData(List<string> configData)
	{
		MainConfig config = new MainConfig();
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			// Column 1, UpgradeID, is copied as a raw string. Every other column goes through
			// TypeFunc.GetIntFromString.
			config.UpgradeID = configData[1];
			config.DescribeID = TypeFunc.GetIntFromString(configData[2]);
			config.TriggerID = TypeFunc.GetIntFromString(configData[3]);
			config.TargetID = TypeFunc.GetIntFromString(configData[4]);
			config.AffectID = TypeFunc.GetIntFromString(configData[5]);
			config.LastID = TypeFunc.GetIntFromString(configData[6]);
			config.PreID = TypeFunc.GetIntFromString(configData[7]);
			config.FlyID = TypeFunc.GetIntFromString(configData[8]);
			config.HitID = TypeFunc.GetIntFromString(configData[9]);
			config.TriggerMoreID = TypeFunc.GetIntFromString(configData[10]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
