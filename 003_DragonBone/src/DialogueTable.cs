/*
 * Reads the Dialogue table from the config database into DialogueConfig objects, cached in a
 * dictionary keyed by DialogueID. The first call to either public accessor starts the load, which
 * runs through the rows until one begins with an empty cell. Each row is read as nine cells: ID,
 * born text, an integer Delay, Die text and five skill texts.
 */
using System.Collections.Generic;
using System;

public class DialogueConfig
{
	public int DialogueID;
	public string born;
	public int Delay;
	public string Die;
	public string Skill1;
	public string Skill2;
	public string Skill3;
	public string Skill4;
	public string Skill5;

	public DialogueConfig()
	{
		}
}

public class DialogueTable
{
	private Dictionary<int, DialogueConfig> configs;
	
		public Dictionary<int, DialogueConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DialogueConfig>();
			loadConfigFromDB();
			}
		return configs;
		}
	
		public DialogueConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, DialogueConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Dialogue");
			return null;
			}
		return configs[key];
		}
	
	private void loadConfigFromDB()
	{
		List<List<string>> table = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Dialogue");
		int totalcount = table.Count;
		for (int i = 0; i < totalcount; ++i)
		{
			if (table[i][0] == string.Empty)
			{
				return;
				}
			DialogueConfig config = processConfigData(table[i]);
			// Entries are keyed by DialogueID, and a repeated value makes Add throw.
			configs.Add(config.DialogueID, config);
			}
		}
	
	private DialogueConfig processConfigData(List<string> configData)
	{
		DialogueConfig config = new DialogueConfig();
		
		// A row shorter than nine cells throws at the first missing index. The error is logged,
		// and a six-cell row, for example, comes back with Skill3 to Skill5 null.
		try
		{
			config.DialogueID = TypeFunc.GetIntFromString(configData[0]);
			config.born = configData[1];
			config.Delay = TypeFunc.GetIntFromString(configData[2]);
			config.Die = configData[3];
			config.Skill1 = configData[4];
			config.Skill2 = configData[5];
			config.Skill3 = configData[6];
			config.Skill4 = configData[7];
			config.Skill5 = configData[8];
			}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
			}
		return config;
		}
}
