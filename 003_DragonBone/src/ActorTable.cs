/*
 * Provides lookup of Actor rows by ID from a dictionary filled on first use. GetConfig and
 * GetConfigByKey each check the cache. When it is empty, they create it and call loadConfigFromDB,
 * which reads the Actor table from DataBaseMG and builds one ActorConfig per row via
 * processConfigData.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorTable
{
	private Dictionary<int,ActorConfig> configs = null;

	/// <summary>
	/// Gets the config.
	/// </summary>
	/// <returns>The config.</returns>
	public Dictionary<int,ActorConfig>	GetConfig()
	{	
		if (configs == null)
		{
			// The empty dictionary must exist before loadConfigFromDB runs, because that method
			// adds into it. A failed load leaves it non-null, so no retry happens.
			configs = new Dictionary<int,ActorConfig>();
			loadConfigFromDB();
		}			
		
		return configs;
	}
	
	/// <summary>
	/// Gets the value of key = configs.
	/// </summary>
	/// <returns>The config by key.</returns>
	public ActorConfig	GetConfigByKey(int key)
	{	
		if (configs == null)
		{
			configs = new Dictionary<int,ActorConfig>();		
			loadConfigFromDB();
		}			
		
		// A lookup failure is logged and signalled by returning null.
		if (!configs.ContainsKey(key))
		{	
			DebugEx.Error("Can't find value for given key " + key + " from Actor");				
			return null;
		}
		
		return configs[key];
	}

	/// <summary>
	/// Loads the config from DB.
	/// </summary>
	private void loadConfigFromDB()
	{		
		List<List<string>> df = Singleton<DataBaseMG>.Ins.ReadFullTable( DatabaseType.ConfigDB, "Actor");
		
		int count = df.Count;
		for (int i = 0; i < count; ++i)
		{
			//空行
			if (df[i][0] == string.Empty)
			{
				// Everything after the first row with an empty first cell is ignored, so a blank
				// line in the middle of the table truncates it.
				break;
			}
			ActorConfig config = processConfigData(df[i]);
			// Add rejects duplicate IDs with an exception that is not caught here.
			configs.Add(config.ID, config);
		}
	}

	/// <summary>
	/// Processes the config data.
	/// </summary>
	/// <returns>The config data.</returns>
	/// <param name="configData">Config data.</param>
	private ActorConfig processConfigData(List<string> configData)
	{
		ActorConfig config = new ActorConfig();
		
		try
		{
                                config.ID = TypeFunc.GetIntFromString( configData[0]);
                                config.ExchangeItemID = TypeFunc.GetIntFromString( configData[1]);
                                // Columns 2 to 7 hold text and are stored without conversion; the
                                // rest go through TypeFunc.GetIntFromString.
                                config.ProfessionName = configData[2];
                                config.ClassText1 = configData[3];
                                config.ClassText2 = configData[4];
                                config.ClassText3 = configData[5];
                                config.ClassText4 = configData[6];
                                config.ClassText5 = configData[7];
                                config.EquipType = TypeFunc.GetIntFromString( configData[8]);
                                config.WeaponEquip1 = TypeFunc.GetIntFromString( configData[9]);
                                config.WeaponEquip2 = TypeFunc.GetIntFromString( configData[10]);
                                config.FashionType = TypeFunc.GetIntFromString( configData[11]);
                                config.MaxLevel = TypeFunc.GetIntFromString( configData[12]);
                                config.ClassChange1 = TypeFunc.GetIntFromString( configData[13]);
                                config.ClassChangeItem1 = TypeFunc.GetIntFromString( configData[14]);
                                config.ClassGift1 = TypeFunc.GetIntFromString( configData[15]);
                                config.ClassChange2 = TypeFunc.GetIntFromString( configData[16]);
                                config.ClassChangeItem2 = TypeFunc.GetIntFromString( configData[17]);
                                config.ClassGift2 = TypeFunc.GetIntFromString( configData[18]);
            
		}
		catch(System.Exception ex)
		{
			// Caught errors are logged and the half-filled object is kept. For example, an 11-cell
			// row sets fields through WeaponEquip2 and leaves FashionType onward at 0.
			Debug.LogError("config load exception: " + ex.ToString());
		
		}
		return config;
	}

}
