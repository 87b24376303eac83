/*
 * Holds the Rule table from the config database, cached on first use as RuleConfig objects keyed
 * by ID. Each row carries eight Attribute and Probability pairs laid out side by side after the
 * ID, which processConfigData copies field by field. Both getters share a lazy null check, and a
 * missing key gives a logged null.
 */
using System.Collections.Generic;

/// <summary>
/// Pair k sits in columns 2k-1 and 2k; for k = 3 that is Attribute3 in column 5 and Probability3 in
/// column 6, so a full row has 17 cells.
/// </summary>
public class RuleConfig
{
	public int ID;
	public int Attribute1;
	public int Probability1;
	public int Attribute2;
	public int Probability2;
	public int Attribute3;
	public int Probability3;
	public int Attribute4;
	public int Probability4;
	public int Attribute5;
	public int Probability5;
	public int Attribute6;
	public int Probability6;
	public int Attribute7;
	public int Probability7;
	public int Attribute8;
	public int Probability8;
}

public class RuleTable
{
	private Dictionary<int, RuleConfig> configs;
	public Dictionary<int, RuleConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, RuleConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public RuleConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, RuleConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Rule");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Rule");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			// A row whose ID cell is empty ends the read.
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			RuleConfig data = processConfigData(configs[i]);
			// Inserted under the parsed ID; a repeated ID throws out of the load.
			this.configs.Add(data.ID, data);
		}
	}
	
	private RuleConfig processConfigData(List<string> configData)
	{
		// Parsing runs in column order, so a short row keeps every pair from the first unreadable
		// cell onward at 0; a 9-cell row, for example, fills pairs 1 to 4 only.
		RuleConfig data = new RuleConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.Attribute1 = TypeFunc.GetIntFromString(configData[1]); // Attribute1
			data.Probability1 = TypeFunc.GetIntFromString(configData[2]); // Probability1
			data.Attribute2 = TypeFunc.GetIntFromString(configData[3]); // Attribute2
			data.Probability2 = TypeFunc.GetIntFromString(configData[4]); // Probability2
			data.Attribute3 = TypeFunc.GetIntFromString(configData[5]); // Attribute3
			data.Probability3 = TypeFunc.GetIntFromString(configData[6]); // Probability3
			data.Attribute4 = TypeFunc.GetIntFromString(configData[7]); // Attribute4
			data.Probability4 = TypeFunc.GetIntFromString(configData[8]); // Probability4
			data.Attribute5 = TypeFunc.GetIntFromString(configData[9]); // Attribute5
			data.Probability5 = TypeFunc.GetIntFromString(configData[10]); // Probability5
			data.Attribute6 = TypeFunc.GetIntFromString(configData[11]); // Attribute6
			data.Probability6 = TypeFunc.GetIntFromString(configData[12]); // Probability6
			data.Attribute7 = TypeFunc.GetIntFromString(configData[13]); // Attribute7
			data.Probability7 = TypeFunc.GetIntFromString(configData[14]); // Probability7
			data.Attribute8 = TypeFunc.GetIntFromString(configData[15]); // Attribute8
			data.Probability8 = TypeFunc.GetIntFromString(configData[16]); // Probability8
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
