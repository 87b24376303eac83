/*
 * Caches the "MessageBox" config table by row ID on first access. Rows are read from the config
 * database and parsed cell by cell into MessageBoxConfig records.
 */
using System.Collections.Generic;

/// <summary>
/// MsgID is kept as the raw cell text, while the other four fields are parsed as integers.
/// </summary>
public class MessageBoxConfig
{
	public int ID;
	public string MsgID;
	public int NPCPos;
	public int BoxCenterX;
	public int BoxCenterY;
}

public class MessageBoxTable
{
	private Dictionary<int, MessageBoxConfig> configs;
	
	public MessageBoxTable()
	{
	}
	
	public Dictionary<int, MessageBoxConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MessageBoxConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MessageBoxConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MessageBoxConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MessageBox");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MessageBox");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MessageBoxConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	/// <summary>
	/// If any cell read or parse throws, the error is logged and the partly filled config is still
	/// returned and stored. For example, a row with only three cells sets ID, MsgID and NPCPos,
	/// then configData[3] throws, leaving BoxCenterX and BoxCenterY at 0.
	/// </summary>
	private MessageBoxConfig processConfigData(List<string> configData)
	{
		MessageBoxConfig config = new MessageBoxConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.MsgID = configData[1];
			config.NPCPos = TypeFunc.GetIntFromString(configData[2]);
			config.BoxCenterX = TypeFunc.GetIntFromString(configData[3]);
			config.BoxCenterY = TypeFunc.GetIntFromString(configData[4]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
