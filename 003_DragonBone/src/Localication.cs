/*
 * Loads the Localication table into LocalicationConfig rows keyed by the string in column 0. Each
 * row carries one text per language column: cn, vn, en, sp and ru. The dictionary is built once,
 * on the first GetConfig or GetConfigByKey call.
 */
using System;
using System.Collections.Generic;

public class LocalicationConfig
{
	public string key;
	public string cn;
	public string vn;
	public string en;
	public string sp;
	public string ru;
}

public class LocalicationTable
{
	private Dictionary<string, LocalicationConfig > configs;

	public	LocalicationTable()
	{
	}

	public  Dictionary<string, LocalicationConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<string, LocalicationConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	/// <summary>
	/// The dictionary uses string keys, so a null key makes ContainsKey throw ArgumentNullException
	/// before the not-found log is reached.
	/// </summary>
	public LocalicationConfig GetConfigByKey(string key)
	{
		if(configs == null)
		{
			configs = new Dictionary<string, LocalicationConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from Localication");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Localication");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				LocalicationConfig record = processConfigData(dbTable[i]);
				configs.Add(record.key, record);
			}
		}
	}

	private LocalicationConfig processConfigData(List<string> configData)
	{
		LocalicationConfig config = new LocalicationConfig();
		try 
		{
			// Cells are copied as strings without conversion. If a row has fewer than six cells,
			// the caught exception leaves the later languages null.
			config.key = configData[0];

			config.cn = configData[1];
			config.vn = configData[2];
			config.en = configData[3];
			config.sp = configData[4];
			config.ru = configData[5];

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
