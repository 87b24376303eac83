/*
 * Builds an ID-keyed cache of the "MonsterDrop" config table on first request. Each row's nine
 * cells become a MonsterDropConfig, with text columns copied as-is and the others parsed as
 * integers.
 */
using System.Collections.Generic;

/// <summary>
/// ItemIconAtlas, ItemIconName, ItemName, ItemDesc and ItemRange are kept as text. ItemRange is not
/// split or parsed here.
/// </summary>
public class MonsterDropConfig
{
	public int ID;
	public int ItemType;
	public string ItemIconAtlas;
	public string ItemIconName;
	public string ItemName;
	public string ItemDesc;
	public string ItemRange;
	public int TriggerType;
	public int ItemEffect;
}

public class MonsterDropTable
{
	private Dictionary<int, MonsterDropConfig> configs;
	
	public MonsterDropTable()
	{
	}
	
	public Dictionary<int, MonsterDropConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterDropConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MonsterDropConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MonsterDropConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MonsterDrop");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MonsterDrop");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MonsterDropConfig config = processConfigData(data[i]);
			// If parsing the ID cell throws, ID stays 0 and the row is stored under key 0. A
			// second such row would then hit Add's duplicate-key exception.
			configs.Add(config.ID, config);
		}
	}
	
	private MonsterDropConfig processConfigData(List<string> configData)
	{
		MonsterDropConfig config = new MonsterDropConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.ItemType = TypeFunc.GetIntFromString(configData[1]);
			config.ItemIconAtlas = configData[2];
			config.ItemIconName = configData[3];
			config.ItemName = configData[4];
			config.ItemDesc = configData[5];
			config.ItemRange = configData[6];
			config.TriggerType = TypeFunc.GetIntFromString(configData[7]);
			config.ItemEffect = TypeFunc.GetIntFromString(configData[8]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
