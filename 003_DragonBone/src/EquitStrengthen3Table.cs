/*
 * Provides lazy, cached access to the EquitStrengthen3 table: the first call to either getter
 * creates the configs dictionary and loads every row up to the first blank ID cell, parsing each
 * with processConfigData and storing it by ID. All later calls read the same dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquitStrengthen3Config
{
	public int ID;
	public int StrengthenLevel;
	public int EquitValue;
	public int ConsumeItemID1;
	public int ConsumeItemNum1;
	public int ConsumeItemID2;
	public int ConsumeItemNum2;
	public int SuccessRate;
}
public class EquitStrengthen3Table
{
	Dictionary<int, EquitStrengthen3Config> configs;
	
    /// <summary>
    /// Hands back the shared dictionary, not a copy; edits by the caller change what GetConfigByKey
    /// later finds.
    /// </summary>
    public Dictionary<int, EquitStrengthen3Config> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EquitStrengthen3Config>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EquitStrengthen3Config GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EquitStrengthen3Config>();
    		loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from EquitStrengthen3");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquitStrengthen3");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EquitStrengthen3Config config = processConfigData(fullTable[i]);
			// If reading column 0 threw inside processConfigData, ID stays 0 and the row is stored
			// under key 0.
			configs.Add(config.ID, config);
		}
	}
	
	private EquitStrengthen3Config processConfigData(List<string> configData)
	{
		EquitStrengthen3Config config = new EquitStrengthen3Config();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.StrengthenLevel = TypeFunc.GetIntFromString(configData[1]);	
			config.EquitValue = TypeFunc.GetIntFromString(configData[2]);	
			config.ConsumeItemID1 = TypeFunc.GetIntFromString(configData[3]);	
			config.ConsumeItemNum1 = TypeFunc.GetIntFromString(configData[4]);	
			config.ConsumeItemID2 = TypeFunc.GetIntFromString(configData[5]);	
			config.ConsumeItemNum2 = TypeFunc.GetIntFromString(configData[6]);	
			config.SuccessRate = TypeFunc.GetIntFromString(configData[7]);	
		}
		catch(Exception ex)
		{
			// Logs and continues: a row shorter than eight cells is returned with its unread
			// fields at 0.
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
