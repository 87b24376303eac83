/*
 * Loads the "Message" config table into an ID-keyed dictionary the first time it is requested,
 * then answers every later lookup from that cache. Each row is parsed by column position into a
 * MessageConfig.
 */
using System.Collections.Generic;

/// <summary>
/// IconAtlas, IconName, Button1, Button2 and MessageContent hold the cell text as read. The
/// remaining fields go through TypeFunc.GetIntFromString.
/// </summary>
public class MessageConfig
{
	public int ID;
	public int MessageType;
	public int PopupType;
	public string IconAtlas;
	public string IconName;
	public string Button1;
	public string Button2;
	public int Jump;
	public string MessageContent;
}

public class MessageTable
{
	private Dictionary<int, MessageConfig> configs;
	
	public MessageTable()
	{
	}
	
	public Dictionary<int, MessageConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MessageConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MessageConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MessageConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Message");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Message");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			// Rows are taken in table order, and loading stops at the first row whose ID cell is
			// empty, so rows after a blank one are dropped. A row with no cells at all would make
			// data[i][0] throw.
			if (data[i][0] == string.Empty) break;
			MessageConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MessageConfig processConfigData(List<string> configData)
	{
		MessageConfig config = new MessageConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.MessageType = TypeFunc.GetIntFromString(configData[1]);
			config.PopupType = TypeFunc.GetIntFromString(configData[2]);
			config.IconAtlas = configData[3];
			config.IconName = configData[4];
			config.Button1 = configData[5];
			config.Button2 = configData[6];
			config.Jump = TypeFunc.GetIntFromString(configData[7]);
			config.MessageContent = configData[8];
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
