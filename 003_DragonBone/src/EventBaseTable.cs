/*
 * Loads the EventBase table from the config database into a dictionary of EventBaseConfig keyed by
 * iID, created and filled on the first call to either getter and reused by both afterwards.
 * processConfigData mixes parsed and raw columns: int fields go through TypeFunc.GetIntFromString
 * while Name, FileName and the three strParameter fields keep the cell text unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Columns 0 to 13 map in field order; ints at 0 to 1 and 4 to 10, strings at 2 to 3 and 11 to 13.
/// </summary>
public class EventBaseConfig
{
	public int iID;
	public int iType;
	public string Name;
	public string FileName;
	public int iBeforeID;
	public int iNextID;
	public int iFontSize;
	public int iDirection;
	public int iParameter1;
	public int iParameter2;
	public int iParameter3;
	public string strParameter1;
	public string strParameter2;
	public string strParameter3;
}
public class EventBaseTable
{
	Dictionary<int, EventBaseConfig> configs;
	
    public Dictionary<int, EventBaseConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EventBaseConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EventBaseConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EventBaseConfig>();
    		loadConfigFromDB();
		}
		
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from EventBase");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EventBase");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EventBaseConfig config = processConfigData(fullTable[i]);
			// A second row with the same iID makes Add throw, ending the load.
			configs.Add(config.iID, config);
		}
	}
	
	private EventBaseConfig processConfigData(List<string> configData)
	{
		EventBaseConfig config = new EventBaseConfig();
		
		// If the row is shorter than 14 cells the read past its end throws; the catch logs it and,
		// for example, a 12-cell row keeps strParameter2 and strParameter3 null.
		try
		{
			config.iID = TypeFunc.GetIntFromString(configData[0]);	
			config.iType = TypeFunc.GetIntFromString(configData[1]);	
			config.Name = configData[2];	
			config.FileName = configData[3];	
			config.iBeforeID = TypeFunc.GetIntFromString(configData[4]);	
			config.iNextID = TypeFunc.GetIntFromString(configData[5]);	
			config.iFontSize = TypeFunc.GetIntFromString(configData[6]);	
			config.iDirection = TypeFunc.GetIntFromString(configData[7]);	
			config.iParameter1 = TypeFunc.GetIntFromString(configData[8]);	
			config.iParameter2 = TypeFunc.GetIntFromString(configData[9]);	
			config.iParameter3 = TypeFunc.GetIntFromString(configData[10]);	
			config.strParameter1 = configData[11];	
			config.strParameter2 = configData[12];	
			config.strParameter3 = configData[13];	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
