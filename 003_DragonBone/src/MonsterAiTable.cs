/*
 * Loads the "MonsterAi" config table on first use and keeps it as a dictionary from row ID to
 * MonsterAiConfig. loadConfigFromDB walks the rows in order until one has an empty ID cell.
 * processConfigData maps the 22 cells of each row onto fields by position, logging rather than
 * rethrowing any failure.
 */
using System.Collections.Generic;

/// <summary>
/// The widest record here: 22 fields filled from cells 0 to 21 in declaration order. Complete,
/// AutoSkill, Condition and ConditionAction are kept as raw text, and every other field is an
/// integer.
/// </summary>
public class MonsterAiConfig
{
	public int ID;
	public int MonsterID;
	public int Counter;
	public int HatredPoints;
	public int CounterCD;
	public int Scaler;
	public int ScalerType;
	public int Points;
	public string Complete;
	public int Hatred1;
	public int SkillRule;
	public string AutoSkill;
	public int SkillStartCD;
	public int SkillCD;
	public int StartRule;
	public int StartAction;
	public int OverAction;
	public string Condition;
	public string ConditionAction;
	public int DialogueID;
	public int DefenseRange;
	public int DefenseRange2;
}

public class MonsterAiTable
{
	/// <summary>
	/// Null until the first GetConfig or GetConfigByKey call, which creates it and fills it before
	/// returning.
	/// </summary>
	private Dictionary<int, MonsterAiConfig> configs;
	
	public MonsterAiTable()
	{
	}
	
	public Dictionary<int, MonsterAiConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterAiConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MonsterAiConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterAiConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MonsterAi");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		// ReadFullTable yields each row as a list of cell strings. The loop below indexes those
		// cells by position, not by column name.
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonsterAi");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MonsterAiConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MonsterAiConfig processConfigData(List<string> configData)
	{
		// Rows should carry at least 22 cells. With only 20 cells, every field through DialogueID
		// at cell 19 is set, then reading configData[20] throws. The error is logged, and
		// DefenseRange and DefenseRange2 stay 0 in the returned config.
		MonsterAiConfig config = new MonsterAiConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.MonsterID = TypeFunc.GetIntFromString(configData[1]);
			config.Counter = TypeFunc.GetIntFromString(configData[2]);
			config.HatredPoints = TypeFunc.GetIntFromString(configData[3]);
			config.CounterCD = TypeFunc.GetIntFromString(configData[4]);
			config.Scaler = TypeFunc.GetIntFromString(configData[5]);
			config.ScalerType = TypeFunc.GetIntFromString(configData[6]);
			config.Points = TypeFunc.GetIntFromString(configData[7]);
			config.Complete = configData[8];
			config.Hatred1 = TypeFunc.GetIntFromString(configData[9]);
			config.SkillRule = TypeFunc.GetIntFromString(configData[10]);
			config.AutoSkill = configData[11];
			config.SkillStartCD = TypeFunc.GetIntFromString(configData[12]);
			config.SkillCD = TypeFunc.GetIntFromString(configData[13]);
			config.StartRule = TypeFunc.GetIntFromString(configData[14]);
			config.StartAction = TypeFunc.GetIntFromString(configData[15]);
			config.OverAction = TypeFunc.GetIntFromString(configData[16]);
			config.Condition = configData[17];
			config.ConditionAction = configData[18];
			config.DialogueID = TypeFunc.GetIntFromString(configData[19]);
			config.DefenseRange = TypeFunc.GetIntFromString(configData[20]);
			config.DefenseRange2 = TypeFunc.GetIntFromString(configData[21]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
