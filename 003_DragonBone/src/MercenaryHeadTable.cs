/*
 * Holds the "MercenaryHead" config table as a dictionary keyed by row ID, filled the first time
 * either public getter runs. Loading reads all rows at once and converts each with
 * processConfigData, stopping at the first row with an empty ID cell.
 */
using System.Collections.Generic;

/// <summary>
/// A plain record for one MercenaryHead row. processConfigData fills cells 0 to 8 into these fields
/// in declaration order, so a new column needs a field here and an assignment there at the matching
/// index.
/// </summary>
public class MercenaryHeadConfig
{
	public int ID;
	public int HeadType;
	public string ImageAtlas;
	public string ImageIcon;
	public int Quality;
	public int Ulock;
	public int UlockID;
	public int UlockNum;
	public int UlockMessage;
}

public class MercenaryHeadTable
{
	private Dictionary<int, MercenaryHeadConfig> configs;
	
	public MercenaryHeadTable()
	{
	}
	
	public Dictionary<int, MercenaryHeadConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryHeadConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MercenaryHeadConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MercenaryHeadConfig>();
			loadConfigFromDB();
		}
		
		// A missing key is logged and answered with null rather than thrown, so callers must
		// null-check the result.
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MercenaryHead");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MercenaryHead");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MercenaryHeadConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MercenaryHeadConfig processConfigData(List<string> configData)
	{
		MercenaryHeadConfig config = new MercenaryHeadConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.HeadType = TypeFunc.GetIntFromString(configData[1]);
			config.ImageAtlas = configData[2];
			config.ImageIcon = configData[3];
			config.Quality = TypeFunc.GetIntFromString(configData[4]);
			config.Ulock = TypeFunc.GetIntFromString(configData[5]);
			config.UlockID = TypeFunc.GetIntFromString(configData[6]);
			config.UlockNum = TypeFunc.GetIntFromString(configData[7]);
			config.UlockMessage = TypeFunc.GetIntFromString(configData[8]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
