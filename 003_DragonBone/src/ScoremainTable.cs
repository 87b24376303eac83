/*
 * Caches the Scoremain table from the config database as ScoremainConfig objects keyed by ID,
 * loading it when either getter first finds the cache empty. Each row needs 13 cells.
 * processConfigData converts eleven of them to integers and keeps Name and Des, in columns 3 and
 * 5, as raw strings.
 */
using System.Collections.Generic;

public class ScoremainConfig
{
	public int ID;
	public int Demand;
	public int Next;
	public string Name;
	public int Type;
	public string Des;
	public int Bonus;
	public int BonusData;
	public int Condition;
	public int Data1;
	public int Data2;
	public int Data3;
	public int QuestId;
}

public class ScoremainTable
{
	private Dictionary<int, ScoremainConfig> configs;
	public Dictionary<int, ScoremainConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ScoremainConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public ScoremainConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ScoremainConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Scoremain");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Scoremain");
		// Loading stops at the first row with an empty ID cell.
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			ScoremainConfig data = processConfigData(configs[i]);
			this.configs.Add(data.ID, data);
		}
	}
	
	private ScoremainConfig processConfigData(List<string> configData)
	{
		// If a cell is missing or fails to convert, the exception is logged and the object comes
		// back with every later field at its default, 0 or null. A 6-cell row, for example, sets
		// ID through Des and leaves Bonus onward at 0.
		ScoremainConfig data = new ScoremainConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.Demand = TypeFunc.GetIntFromString(configData[1]);
			data.Next = TypeFunc.GetIntFromString(configData[2]);
			data.Name = configData[3];
			data.Type = TypeFunc.GetIntFromString(configData[4]);
			data.Des = configData[5];
			data.Bonus = TypeFunc.GetIntFromString(configData[6]);
			data.BonusData = TypeFunc.GetIntFromString(configData[7]);
			data.Condition = TypeFunc.GetIntFromString(configData[8]);
			data.Data1 = TypeFunc.GetIntFromString(configData[9]);
			data.Data2 = TypeFunc.GetIntFromString(configData[10]);
			data.Data3 = TypeFunc.GetIntFromString(configData[11]);
			data.QuestId = TypeFunc.GetIntFromString(configData[12]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
