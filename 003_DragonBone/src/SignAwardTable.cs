/*
 * Caches the SignAward table from the config database as SignAwardConfig rows keyed by ID, loaded
 * the first time either getter runs. Each row holds SignDays and then three PropId and Number
 * pairs, which processConfigData reads in column order.
 */
using System.Collections.Generic;

/// <summary>
/// Pair k occupies columns 2k and 2k+1, so PropId2 comes from column 4 and Number2 from column 5; a
/// full row has 8 cells.
/// </summary>
public class SignAwardConfig
{
	public int ID;
	public int SignDays;
	public int PropId1;
	public int Number1;
	public int PropId2;
	public int Number2;
	public int PropId3;
	public int Number3;
}

public class SignAwardTable
{
	private Dictionary<int, SignAwardConfig> configs;
	public Dictionary<int, SignAwardConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SignAwardConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public SignAwardConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, SignAwardConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from SignAward");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "SignAward");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			SignAwardConfig data = processConfigData(configs[i]);
			// The parsed ID is the key; the local list above hides the field, hence this.configs.
			this.configs.Add(data.ID, data);
		}
	}
	
	private SignAwardConfig processConfigData(List<string> configData)
	{
		SignAwardConfig data = new SignAwardConfig();
		
		// A short or unreadable row is logged and still stored, with the remaining pairs left at
		// 0.
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.SignDays = TypeFunc.GetIntFromString(configData[1]);
			data.PropId1 = TypeFunc.GetIntFromString(configData[2]);
			data.Number1 = TypeFunc.GetIntFromString(configData[3]);
			data.PropId2 = TypeFunc.GetIntFromString(configData[4]);
			data.Number2 = TypeFunc.GetIntFromString(configData[5]);
			data.PropId3 = TypeFunc.GetIntFromString(configData[6]);
			data.Number3 = TypeFunc.GetIntFromString(configData[7]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
