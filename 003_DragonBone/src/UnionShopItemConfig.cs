/*
 * Describes an entry of the UnionShopItem table and caches the table in memory after the first
 * read from the config database. All fourteen columns are parsed as integers by fixed position:
 * ID, ShopItemID and UnlockLevel in columns 0 to 2, the ten numbered LevelNum fields in columns 3
 * to 12, and NeedContribution in column 13. Either getter triggers the one-time load, after which
 * lookups are served from the dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionShopItemConfig
{
	public int ID;

	public int ShopItemID;

	public int UnlockLevel;

	/// <summary>
	/// LevelNum1 to LevelNum10 are ten separate fields, read from consecutive columns 3 through 12.
	/// </summary>
	public int LevelNum1;

	public int LevelNum2;

	public int LevelNum3;

	public int LevelNum4;

	public int LevelNum5;

	public int LevelNum6;

	public int LevelNum7;

	public int LevelNum8;

	public int LevelNum9;

	public int LevelNum10;

	public int NeedContribution;
}
public class UnionShopItemTable
{
    private Dictionary<int, UnionShopItemConfig> configs;
    #region public
    public UnionShopItemTable()
    {
    }
    public Dictionary<int, UnionShopItemConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionShopItemConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public UnionShopItemConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionShopItemConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UnionShopItem");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionShopItem");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnionShopItemConfig data = processConfigData(rawData[row]);
            // The dictionary is keyed by the ID from column 0, not by ShopItemID.
            configs.Add(data.ID, data);
        }
    }
    private UnionShopItemConfig processConfigData(List<string> configData)
    {
        UnionShopItemConfig config = new UnionShopItemConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.ShopItemID = TypeFunc.GetIntFromString(configData[1]);
            config.UnlockLevel = TypeFunc.GetIntFromString(configData[2]);
            // LevelNumN comes from column N + 2; for example, LevelNum5 is configData[7].
            config.LevelNum1 = TypeFunc.GetIntFromString(configData[3]);
            config.LevelNum2 = TypeFunc.GetIntFromString(configData[4]);
            config.LevelNum3 = TypeFunc.GetIntFromString(configData[5]);
            config.LevelNum4 = TypeFunc.GetIntFromString(configData[6]);
            config.LevelNum5 = TypeFunc.GetIntFromString(configData[7]);
            config.LevelNum6 = TypeFunc.GetIntFromString(configData[8]);
            config.LevelNum7 = TypeFunc.GetIntFromString(configData[9]);
            config.LevelNum8 = TypeFunc.GetIntFromString(configData[10]);
            config.LevelNum9 = TypeFunc.GetIntFromString(configData[11]);
            config.LevelNum10 = TypeFunc.GetIntFromString(configData[12]);
            // NeedContribution is the last column read, so a row needs fourteen cells for every
            // field to be set.
            config.NeedContribution = TypeFunc.GetIntFromString(configData[13]);
        }
        catch (Exception e)
        {
            // The exception is only logged; the entry is still returned and stored.
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
