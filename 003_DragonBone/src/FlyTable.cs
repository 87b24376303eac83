/*
 * Reads the Fly table from the config database into a dictionary of FlyConfig keyed by ID on the
 * first call to either getter, then serves both getters from that cache. Times, Speed and
 * LockTarget are parsed as ints; StartOffset, EndOffset and Effect keep the raw cell text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlyConfig
{
	public int ID;
	public int Times;
	public string StartOffset;
	public string EndOffset;
	public int Speed;
	public string Effect;
	public int LockTarget;

}
public class FlyTable
{
	Dictionary<int, FlyConfig> configs;
	
    public Dictionary<int, FlyConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, FlyConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public FlyConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, FlyConfig>();
    		loadConfigFromDB();
		}
		
		// Unknown IDs log an error and return null.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Fly");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Fly");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			// Reading stops at the first row with a blank ID cell.
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			FlyConfig config = processConfigData(fullTable[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private FlyConfig processConfigData(List<string> configData)
	{
		FlyConfig config = new FlyConfig();
		
		// A row shorter than seven cells is logged and returned with the unread fields at their
		// defaults.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.Times = TypeFunc.GetIntFromString(configData[1]);	
			config.StartOffset = configData[2];	
			config.EndOffset = configData[3];	
			config.Speed = TypeFunc.GetIntFromString(configData[4]);	
			config.Effect = configData[5];	
			config.LockTarget = TypeFunc.GetIntFromString(configData[6]);	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
