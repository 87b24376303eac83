/*
 * Loads the LevelReward table from the config database into a dictionary keyed by row ID and
 * answers lookups from it. Loading is lazy and happens once. The dictionary stays null until
 * GetConfig or GetConfigByKey first runs, which creates it and calls loadConfigFromDB, and later
 * calls reuse it without rereading the database. loadConfigFromDB walks the rows in order and
 * hands each one to processConfigData, which converts the cells by fixed column position into a
 * LevelRewardConfig.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// One LevelReward row. Columns 1 to 24 fill eight groups of three fields, and group n reads
/// columns 3n-2, 3n-1 and 3n, so group 2 takes columns 4, 5 and 6 and group 8 takes columns 22, 23
/// and 24.
/// </summary>
public class LevelRewardConfig
{
	public int ID;
	public int LevelStarNum1;
	public int LevelStarReward1;
	public int RewardNum1;
	public int LevelStarNum2;
	public int LevelStarReward2;
	public int RewardNum2;
	public int LevelStarNum3;
	public int LevelStarReward3;
	public int RewardNum3;
	public int LevelStarNum4;
	public int LevelStarReward4;
	public int RewardNum4;
	public int LevelStarNum5;
	public int LevelStarReward5;
	public int RewardNum5;
	public int LevelStarNum6;
	public int LevelStarReward6;
	public int RewardNum6;
	public int LevelStarNum7;
	public int LevelStarReward7;
	public int RewardNum7;
	public int LevelStarNum8;
	public int LevelStarReward8;
	public int RewardNum8;
}

public class LevelRewardTable
{
	/// <summary>
	/// Null means the table is not loaded yet. It is assigned before loadConfigFromDB runs, so a
	/// load that throws partway leaves a non-null, partly filled dictionary that later calls do not
	/// reload.
	/// </summary>
	private Dictionary<int, LevelRewardConfig > configs;

	public	LevelRewardTable()
	{
	}

	/// <summary>
	/// Returns the cached dictionary object itself, so entries a caller adds or removes change what
	/// GetConfigByKey sees afterwards.
	/// </summary>
	public  Dictionary<int, LevelRewardConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LevelRewardConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public LevelRewardConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, LevelRewardConfig>();
			loadConfigFromDB();
		}
		// A missing key is logged and answered with null rather than an exception, so callers must
		// check the result.
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from LevelReward");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LevelReward");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// The first row whose ID cell is empty ends the load, and any rows after it are
			// ignored even if they are filled.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				LevelRewardConfig record = processConfigData(dbTable[i]);
				// Dictionary.Add throws on a repeated ID. Nothing here catches it, so the
				// exception leaves through GetConfig or GetConfigByKey and the later rows stay
				// unloaded.
				configs.Add(record.ID, record);
			}
		}
	}

	private LevelRewardConfig processConfigData(List<string> configData)
	{
		LevelRewardConfig config = new LevelRewardConfig();
		// A row with too few cells makes an index throw. The catch logs it, and the record is
		// returned with the fields set so far and zeros for the rest, so it is still added to the
		// dictionary.
		try 
		{
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			config.LevelStarNum1 = TypeFunc.GetIntFromString(configData[1]);
			config.LevelStarReward1 = TypeFunc.GetIntFromString(configData[2]);
			config.RewardNum1 = TypeFunc.GetIntFromString(configData[3]);

			config.LevelStarNum2 = TypeFunc.GetIntFromString(configData[4]);
			config.LevelStarReward2 = TypeFunc.GetIntFromString(configData[5]);
			config.RewardNum2 = TypeFunc.GetIntFromString(configData[6]);

			config.LevelStarNum3 = TypeFunc.GetIntFromString(configData[7]);
			config.LevelStarReward3 = TypeFunc.GetIntFromString(configData[8]);
			config.RewardNum3 = TypeFunc.GetIntFromString(configData[9]);

			config.LevelStarNum4 = TypeFunc.GetIntFromString(configData[10]);
			config.LevelStarReward4 = TypeFunc.GetIntFromString(configData[11]);
			config.RewardNum4 = TypeFunc.GetIntFromString(configData[12]);

			config.LevelStarNum5 = TypeFunc.GetIntFromString(configData[13]);
			config.LevelStarReward5 = TypeFunc.GetIntFromString(configData[14]);
			config.RewardNum5 = TypeFunc.GetIntFromString(configData[15]);

			config.LevelStarNum6 = TypeFunc.GetIntFromString(configData[16]);
			config.LevelStarReward6 = TypeFunc.GetIntFromString(configData[17]);
			config.RewardNum6 = TypeFunc.GetIntFromString(configData[18]);

			config.LevelStarNum7 = TypeFunc.GetIntFromString(configData[19]);
			config.LevelStarReward7 = TypeFunc.GetIntFromString(configData[20]);
			config.RewardNum7 = TypeFunc.GetIntFromString(configData[21]);

			config.LevelStarNum8 = TypeFunc.GetIntFromString(configData[22]);
			config.LevelStarReward8 = TypeFunc.GetIntFromString(configData[23]);
			config.RewardNum8 = TypeFunc.GetIntFromString(configData[24]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
