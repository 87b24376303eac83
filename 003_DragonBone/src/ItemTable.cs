/*
 * Reads the Item table from the config database on first use and keeps it as a dictionary of
 * ItemConfig keyed by ID. GetConfig and GetConfigByKey share the same lazy check, so whichever
 * runs first triggers the single load; loadConfigFromDB walks the rows and processConfigData turns
 * each 32-cell row into an ItemConfig.
 */
using System.Collections.Generic;
using System;

public class ItemTable
{
    /// <summary>
    /// Shared cache for both getters; it stays null until the first call and is not reloaded
    /// afterwards.
    /// </summary>
    private Dictionary<int, ItemConfig> configs;
    public Dictionary<int, ItemConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, ItemConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public ItemConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, ItemConfig>();
            loadConfigFromDB();
        }
        // Missing IDs are logged and return null, so the result has to be tested before use.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from Item");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Item");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Data placed after a blank row is never loaded.
                return;
            }
            ItemConfig configData = processConfigData(tableData[i]);
            // A duplicate ID throws from Add and is not caught here.
            configs.Add(configData.ID, configData);
        }
    }
    /// <summary>
    /// Expects at least 32 cells; columns 1 to 4, 6, 27 and 28 are copied as text and all others go
    /// through TypeFunc.GetIntFromString.
    /// </summary>
    private ItemConfig processConfigData(List<string> configData)
    {
        ItemConfig data = new ItemConfig();
        // If a row has fewer cells, the index error is logged and the partly filled item is still
        // returned and cached under its ID; for example, a 30-cell row leaves CombineId and Sort
        // at 0.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.NameKey = configData[1];
            data.Remark = configData[2];
            data.IconAtlas = configData[3];
            data.IconName = configData[4];
            data.AvatarID = TypeFunc.GetIntFromString(configData[5]);
            data.Occupation = configData[6];
            data.Type = TypeFunc.GetIntFromString(configData[7]);
            data.SubType = TypeFunc.GetIntFromString(configData[8]);
            data.PackType = TypeFunc.GetIntFromString(configData[9]);
            data.Level = TypeFunc.GetIntFromString(configData[10]);
            data.Quality = TypeFunc.GetIntFromString(configData[11]);
            data.IfSell = TypeFunc.GetIntFromString(configData[12]);
            data.SellPrice = TypeFunc.GetIntFromString(configData[13]);
            data.Overlay = TypeFunc.GetIntFromString(configData[14]);
            data.Value = TypeFunc.GetIntFromString(configData[15]);
            data.BasicAttribute = TypeFunc.GetIntFromString(configData[16]);
            data.BasicValue = TypeFunc.GetIntFromString(configData[17]);
            data.BasicValueChange = TypeFunc.GetIntFromString(configData[18]);
            data.RandomMagicNum = TypeFunc.GetIntFromString(configData[19]);
            data.RandomMagicRule = TypeFunc.GetIntFromString(configData[20]);
            data.RandomMagicValue = TypeFunc.GetIntFromString(configData[21]);
            data.Hole1 = TypeFunc.GetIntFromString(configData[22]);
            data.Hole2 = TypeFunc.GetIntFromString(configData[23]);
            data.Hole3 = TypeFunc.GetIntFromString(configData[24]);
            data.RelateID = TypeFunc.GetIntFromString(configData[25]);
            data.RelateSkillID = TypeFunc.GetIntFromString(configData[26]);
            data.SetType = configData[27];
            data.ItemJumpID = configData[28];
            data.ShopId = TypeFunc.GetIntFromString(configData[29]);
            data.CombineId = TypeFunc.GetIntFromString(configData[30]);
            data.Sort = TypeFunc.GetIntFromString(configData[31]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
