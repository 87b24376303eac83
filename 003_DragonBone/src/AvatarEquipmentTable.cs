/*
 * Loads AvatarEquipment rows into an ID-keyed cache on first request and returns them whole or by
 * key. processConfigData turns each 6-cell row into an AvatarEquipmentConfig.
 */
using UnityEngine;
using System.Collections.Generic;

public class AvatarEquipmentTable
{
	private Dictionary<int,AvatarEquipmentConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,AvatarEquipmentConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The dictionary is assigned before loadConfigFromDB because that method adds into it.
			configs = new Dictionary<int,AvatarEquipmentConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public AvatarEquipmentConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,AvatarEquipmentConfig>();		
			loadConfigFromDB();
		}			
		
		// An unknown ID is logged and answered with null.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from AvatarEquipment");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "AvatarEquipment");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// Loading stops at the first row whose first cell is empty, skipping any rows
				// below it.
				break;
			}
			AvatarEquipmentConfig config = processConfigData(df[i]);
			// Duplicate IDs make Add throw, which ends the load with the earlier rows kept.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private AvatarEquipmentConfig processConfigData(List<string> configData)
	{
		AvatarEquipmentConfig config = new AvatarEquipmentConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                // Cells 1 to 3 are stored as raw strings.
                                config.Name = configData[1];
                                config.AnimationName = configData[2];
                                config.ResAtalasName = configData[3];
                                config.Width = TypeFunc.GetIntFromString( configData[4]);
                                config.Height = TypeFunc.GetIntFromString( configData[5]);
            
		}
		catch(System.Exception ex)
		{
			// On error the object is still returned. For example, a 4-cell row keeps its three
			// strings and leaves Width and Height at 0.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
