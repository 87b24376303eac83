/*
 * Caches the LivenessReward table from the config database as LivenessRewardConfig records keyed
 * by ID. The first call to GetConfig or GetConfigByKey builds the dictionary through
 * loadConfigFromDB, and later calls read the cached copy. Each row holds a LivenessNum value plus
 * four item ID and count pairs.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Column 0 is ID and column 1 is LivenessNum. Item pair n reads columns 2n and 2n+1, so pair 3 is
/// columns 6 and 7 and pair 4 is columns 8 and 9.
/// </summary>
public class LivenessRewardConfig
{
	public int ID;
	public int LivenessNum;
	public int RewardItemID1;
	public int RewardItemNum1;
	public int RewardItemID2;
	public int RewardItemNum2;
	public int RewardItemID3;
	public int RewardItemNum3;
	public int RewardItemID4;
	public int RewardItemNum4;
}

public class LivenessRewardTable
{
	private Dictionary<int, LivenessRewardConfig > configs;

	public	LivenessRewardTable()
	{
	}

	public  Dictionary<int, LivenessRewardConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LivenessRewardConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public LivenessRewardConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LivenessRewardConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from LivenessReward");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LivenessReward");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// Loading stops at the first row with an empty ID cell, so rows after a blank one are
			// never read.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				LivenessRewardConfig record = processConfigData(dbTable[i]);
				configs.Add(record.ID, record);
			}
		}
	}

	private LivenessRewardConfig processConfigData(List<string> configData)
	{
		LivenessRewardConfig config = new LivenessRewardConfig();
		// If the row has fewer than ten cells, the index error is caught and logged, and the
		// partly filled record is still returned and stored.
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			config.LivenessNum = TypeFunc.GetIntFromString(configData[1]);
			config.RewardItemID1 = TypeFunc.GetIntFromString(configData[2]);
			config.RewardItemNum1 = TypeFunc.GetIntFromString(configData[3]);
			config.RewardItemID2 = TypeFunc.GetIntFromString(configData[4]);
			config.RewardItemNum2 = TypeFunc.GetIntFromString(configData[5]);
			config.RewardItemID3 = TypeFunc.GetIntFromString(configData[6]);
			config.RewardItemNum3 = TypeFunc.GetIntFromString(configData[7]);
			config.RewardItemID4 = TypeFunc.GetIntFromString(configData[8]);
			config.RewardItemNum4 = TypeFunc.GetIntFromString(configData[9]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
