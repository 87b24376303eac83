/*
 * Loads the Mail table into MailConfig records keyed by ID, reading the config database once on
 * the first GetConfig or GetConfigByKey call. Each row holds a Type, a Message string and two int
 * references, ItemID and ActID.
 */
using System;
using System.Collections.Generic;

public class MailConfig
{
	public int ID;
	public int Type;
	public string Message ;
	public int ItemID;
	public int ActID;
}

public class MailTable
{
	private Dictionary<int, MailConfig > configs;

	public	MailTable()
	{
	}

	public  Dictionary<int, MailConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MailConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public MailConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MailConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from Mail");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Mail");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// An empty ID cell marks the end of the data and ends loading.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				MailConfig record = processConfigData(dbTable[i]);
				configs.Add(record.ID, record);
			}
		}
	}

	private MailConfig processConfigData(List<string> configData)
	{
		MailConfig config = new MailConfig();
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			config.Type = TypeFunc.GetIntFromString(configData[1]);
			// Message is the only field kept as a raw string. The other fields pass through
			// TypeFunc.GetIntFromString.
			config.Message = configData[2];
			config.ItemID = TypeFunc.GetIntFromString(configData[3]);
			config.ActID = TypeFunc.GetIntFromString(configData[4]);

		}
		catch (Exception e) 
		{
			// A row shorter than five cells is logged, and the record keeps the fields it reached.
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
