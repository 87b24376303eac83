/*
 * Caches the Equipmentbreakdown config table as EquipmentbreakdownConfig objects keyed by ID,
 * loaded from the config database the first time either getter runs. loadConfigFromDB walks the
 * rows in order and processConfigData turns each row of strings into ints by column position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Eight int fields filled from columns 0 to 7 in declaration order, with three Material/Number
/// pairs after ID and Level.
/// </summary>
public class EquipmentbreakdownConfig
{
	public int ID;
	public int Level;
	public int Material1;
	public int Number1;
	public int Material2;
	public int Number2;
	public int Material3;
	public int Number3;
}
public class EquipmentbreakdownTable
{
	Dictionary<int, EquipmentbreakdownConfig> configs;
	
    /// <summary>
    /// Returns the cached dictionary itself, so changes made by a caller are seen by every later
    /// lookup.
    /// </summary>
    public Dictionary<int, EquipmentbreakdownConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EquipmentbreakdownConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EquipmentbreakdownConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EquipmentbreakdownConfig>();
    		loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Equipmentbreakdown");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Equipmentbreakdown");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EquipmentbreakdownConfig config = processConfigData(fullTable[i]);
			// IDs must be unique within the table, since Dictionary.Add throws on a repeat and the
			// exception leaves the getter with only the earlier rows stored.
			configs.Add(config.ID, config);
		}
	}
	
	private EquipmentbreakdownConfig processConfigData(List<string> configData)
	{
		EquipmentbreakdownConfig config = new EquipmentbreakdownConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.Level = TypeFunc.GetIntFromString(configData[1]);	
			config.Material1 = TypeFunc.GetIntFromString(configData[2]);	
			config.Number1 = TypeFunc.GetIntFromString(configData[3]);	
			config.Material2 = TypeFunc.GetIntFromString(configData[4]);	
			config.Number2 = TypeFunc.GetIntFromString(configData[5]);	
			config.Material3 = TypeFunc.GetIntFromString(configData[6]);	
			config.Number3 = TypeFunc.GetIntFromString(configData[7]);	
		}
		catch(Exception ex)
		{
			// Failure is only logged; the partly filled config is still returned and added.
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
