/*
 * Reads the EquipmentCreate table from the config database into a lazily built dictionary of
 * EquipmentCreateConfig rows keyed by ID. The first call to either getter creates the dictionary
 * and fills it via loadConfigFromDB, which parses every row with processConfigData; later calls
 * return the cached data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of EquipmentCreate, each field parsed as an int from the cell at the same position as
/// its declaration order.
/// </summary>
public class EquipmentCreateConfig
{
	public int ID;
	public int ItemID;
	public int Level;
	public int Material1;
	public int Number1;
	public int Material2;
	public int Number2;
	public int Material3;
	public int Number3;
	public int Money;
	public int Number4;
}
public class EquipmentCreateTable
{
	Dictionary<int, EquipmentCreateConfig> configs;
	
    public Dictionary<int, EquipmentCreateConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EquipmentCreateConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EquipmentCreateConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EquipmentCreateConfig>();
    		loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			// Unknown keys log an error and return null rather than throwing.
			DebugEx.Error("Can't find value for given key " + key + " from EquipmentCreate");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquipmentCreate");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			// An empty first cell ends the load; later rows are ignored.
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EquipmentCreateConfig config = processConfigData(fullTable[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private EquipmentCreateConfig processConfigData(List<string> configData)
	{
		EquipmentCreateConfig config = new EquipmentCreateConfig();
		
		// A short row throws at the first missing index; the catch logs it and keeps the fields
		// parsed so far, e.g. a 9-cell row leaves Money and Number4 at 0.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.ItemID = TypeFunc.GetIntFromString(configData[1]);	
			config.Level = TypeFunc.GetIntFromString(configData[2]);	
			config.Material1 = TypeFunc.GetIntFromString(configData[3]);	
			config.Number1 = TypeFunc.GetIntFromString(configData[4]);	
			config.Material2 = TypeFunc.GetIntFromString(configData[5]);	
			config.Number2 = TypeFunc.GetIntFromString(configData[6]);	
			config.Material3 = TypeFunc.GetIntFromString(configData[7]);	
			config.Number3 = TypeFunc.GetIntFromString(configData[8]);	
			config.Money = TypeFunc.GetIntFromString(configData[9]);	
			config.Number4 = TypeFunc.GetIntFromString(configData[10]);	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
