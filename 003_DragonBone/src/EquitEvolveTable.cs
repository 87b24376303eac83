/*
 * Builds an ID-keyed lookup of EquitEvolveConfig from the EquitEvolve table in the config
 * database. The dictionary is created and filled on the first call to GetConfig or GetConfigByKey,
 * and both share it afterwards; rows are read until the first one with an empty ID cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Columns 1 and 2 hold the before and after item IDs, then columns 3 to 8 hold three item ID/count
/// pairs, ID before count.
/// </summary>
public class EquitEvolveConfig
{
	public int ID;
	public int EvolveBeforeItemID;
	public int EvolveAfterItemID;
	public int EvolveItemID1;
	public int EvolveItemNum1;
	public int EvolveItemID2;
	public int EvolveItemNum2;
	public int EvolveItemID3;
	public int EvolveItemNum3;
}
public class EquitEvolveTable
{
	Dictionary<int, EquitEvolveConfig> configs;
	
    public Dictionary<int, EquitEvolveConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EquitEvolveConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EquitEvolveConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EquitEvolveConfig>();
    		loadConfigFromDB();
		}
		
		// Missing keys are reported through DebugEx.Error and give null.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from EquitEvolve");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquitEvolve");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EquitEvolveConfig config = processConfigData(fullTable[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private EquitEvolveConfig processConfigData(List<string> configData)
	{
		EquitEvolveConfig config = new EquitEvolveConfig();
		
		// If reading any column throws, that column and all later ones keep their default 0 and
		// the row is still stored under whatever ID was read, 0 if column 0 itself failed.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.EvolveBeforeItemID = TypeFunc.GetIntFromString(configData[1]);	
			config.EvolveAfterItemID = TypeFunc.GetIntFromString(configData[2]);	
			config.EvolveItemID1 = TypeFunc.GetIntFromString(configData[3]);	
			config.EvolveItemNum1 = TypeFunc.GetIntFromString(configData[4]);	
			config.EvolveItemID2 = TypeFunc.GetIntFromString(configData[5]);	
			config.EvolveItemNum2 = TypeFunc.GetIntFromString(configData[6]);	
			config.EvolveItemID3 = TypeFunc.GetIntFromString(configData[7]);	
			config.EvolveItemNum3 = TypeFunc.GetIntFromString(configData[8]);	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
