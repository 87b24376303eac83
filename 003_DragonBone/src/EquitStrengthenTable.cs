/*
 * Reads the EquitStrengthen table from the config database into an ID-keyed dictionary of
 * EquitStrengthenConfig, filled once on first access through either getter. Unlike the numbered
 * strengthen tables, its rows carry Type and SubType columns, which move StrengthenLevel to column
 * 3 and SuccessRate to column 9.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ten int fields read from columns 0 to 9 in declaration order; EquitValue1 sits at column 4.
/// </summary>
public class EquitStrengthenConfig
{
	public int ID;
	public int Type;
	public int SubType;
	public int StrengthenLevel;
	public int EquitValue1;
	public int ConsumeItemID1;
	public int ConsumeItemNum1;
	public int ConsumeItemID2;
	public int ConsumeItemNum2;
	public int SuccessRate;
}
public class EquitStrengthenTable
{
	Dictionary<int, EquitStrengthenConfig> configs;
	
    public Dictionary<int, EquitStrengthenConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EquitStrengthenConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EquitStrengthenConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EquitStrengthenConfig>();
    		loadConfigFromDB();
		}
		
		// Absent keys are logged and return null instead of throwing.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from EquitStrengthen");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquitStrengthen");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			// Loading ends at the first blank ID cell, so rows placed after a blank row are never
			// loaded.
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EquitStrengthenConfig config = processConfigData(fullTable[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private EquitStrengthenConfig processConfigData(List<string> configData)
	{
		EquitStrengthenConfig config = new EquitStrengthenConfig();
		
		// Any exception in the column reads is logged and the partly filled row is still returned.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.Type = TypeFunc.GetIntFromString(configData[1]);	
			config.SubType = TypeFunc.GetIntFromString(configData[2]);	
			config.StrengthenLevel = TypeFunc.GetIntFromString(configData[3]);	
			config.EquitValue1 = TypeFunc.GetIntFromString(configData[4]);	
			config.ConsumeItemID1 = TypeFunc.GetIntFromString(configData[5]);	
			config.ConsumeItemNum1 = TypeFunc.GetIntFromString(configData[6]);	
			config.ConsumeItemID2 = TypeFunc.GetIntFromString(configData[7]);	
			config.ConsumeItemNum2 = TypeFunc.GetIntFromString(configData[8]);	
			config.SuccessRate = TypeFunc.GetIntFromString(configData[9]);	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
