/*
 * Loads the Shop table from the config database on first use and caches ShopConfig rows keyed by
 * ID. processConfigData fills eleven fields from columns 0 to 10. IDs, types, prices and counts
 * become integers, while the four time columns are kept as raw strings.
 */
using System.Collections.Generic;

public class ShopConfig
{
	public int ID;
	public int ItemID;
	public int ItemType;
	public int CurrencyType;
	public int Price;
	public int UnitNum;
	public string InTime;
	public string OutTime;
	public string DiscountInTime;
	public string DiscountOutTime;
	public int DiscountPrice;
}

public class ShopTable
{
	private Dictionary<int, ShopConfig> configs;
	public Dictionary<int, ShopConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ShopConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public ShopConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ShopConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            // Unknown shop IDs are logged and give null.
            DebugEx.Error("Can't find value for given key " + key + " from Shop");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Shop");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			ShopConfig data = processConfigData(configs[i]);
			this.configs.Add(data.ID, data);
		}
	}
	
	private ShopConfig processConfigData(List<string> configData)
	{
		ShopConfig data = new ShopConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.ItemID = TypeFunc.GetIntFromString(configData[1]);
			data.ItemType = TypeFunc.GetIntFromString(configData[2]);
			data.CurrencyType = TypeFunc.GetIntFromString(configData[3]);
			data.Price = TypeFunc.GetIntFromString(configData[4]);
			data.UnitNum = TypeFunc.GetIntFromString(configData[5]);
			// Columns 6 to 9 are stored as text without parsing, so no format is enforced at load
			// time.
			data.InTime = configData[6];
			data.OutTime = configData[7];
			data.DiscountInTime = configData[8];
			data.DiscountOutTime = configData[9];
			// DiscountPrice is parsed last; a 10-cell row keeps it at 0 while the four time
			// strings are already set.
			data.DiscountPrice = TypeFunc.GetIntFromString(configData[10]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
