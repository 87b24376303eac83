/*
 * Reads the LoginReward table from the config database and keeps it as LoginRewardConfig records
 * keyed by ID. The records are built lazily on the first GetConfig or GetConfigByKey call and
 * reused afterwards. Each record has a Condition value followed by four prize and quantity pairs.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Columns map in order: column 0 is ID and column 1 is Condition. Prize n sits in column 2n and
/// Quantity n in column 2n+1, so Prize4 and Quantity4 are columns 8 and 9.
/// </summary>
public class LoginRewardConfig
{
	public int ID;
	public int Condition;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
}

public class LoginRewardTable
{
	private Dictionary<int, LoginRewardConfig > configs;

	public	LoginRewardTable()
	{
	}

	public  Dictionary<int, LoginRewardConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LoginRewardConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public LoginRewardConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LoginRewardConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from LoginReward");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LoginReward");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// An empty first cell ends the loop with return, treating that row as the end of the
			// table.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				LoginRewardConfig record = processConfigData(dbTable[i]);
				// A repeated ID makes Dictionary.Add throw out of the load, and the later rows are
				// left unread.
				configs.Add(record.ID, record);
			}
		}
	}

	private LoginRewardConfig processConfigData(List<string> configData)
	{
		LoginRewardConfig config = new LoginRewardConfig();
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			config.Condition = TypeFunc.GetIntFromString(configData[1]);
			config.Prize1 = TypeFunc.GetIntFromString(configData[2]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[3]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[4]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[5]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[6]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[7]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[8]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[9]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
