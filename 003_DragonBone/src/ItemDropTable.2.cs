/*
 * Loads the ItemDrop table from the config database once, on first use, and serves its rows as
 * ItemDropConfig objects keyed by ID. Both public getters create the configs dictionary and then
 * call loadConfigFromDB, which reads every row as a list of strings and passes each one to
 * processConfigData to parse into fields. Later calls reuse the cached dictionary without reading
 * the database again.
 */
using System.Collections.Generic;
using System;

public class ItemDropTable
{
    /// <summary>
    /// Null until the first getter call; it is never set back to null, so a load that threw partway
    /// is not retried.
    /// </summary>
    private Dictionary<int, ItemDropConfig> configs;
    /// <summary>
    /// Returns the cached dictionary itself, not a copy, so changes a caller makes to it are seen
    /// by every later lookup.
    /// </summary>
    public Dictionary<int, ItemDropConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, ItemDropConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    /// <summary>
    /// Looks up one row by ID; a missing key logs an error through DebugEx and returns null, so
    /// callers must check the result.
    /// </summary>
    public ItemDropConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            // The dictionary has to exist before loading, since loadConfigFromDB adds straight
            // into this field.
            configs = new Dictionary<int, ItemDropConfig>();
            loadConfigFromDB();
        }
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from ItemDrop");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ItemDrop");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Returning rather than continuing means rows after the first empty ID are never
                // loaded, even if they hold data.
                return;
            }
            ItemDropConfig configData = processConfigData(tableData[i]);
            // Dictionary.Add throws on a duplicate ID; nothing here catches it, so the exception
            // leaves the getter and the rows read so far stay cached.
            configs.Add(configData.ID, configData);
        }
    }
    /// <summary>
    /// Maps fixed column positions to fields: column 0 is ID, column 1 is Sole, and columns 2 to 51
    /// form ten groups of five in the order DropType, ItemID, DropNum, DropNumMax, DropRate.
    /// </summary>
    private ItemDropConfig processConfigData(List<string> configData)
    {
        ItemDropConfig data = new ItemDropConfig();
        // If reading a cell throws, for example on a row shorter than 52 cells, the catch logs it
        // and the object is still returned with the fields read so far, so it gets added under its
        // ID.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.Sole = TypeFunc.GetIntFromString(configData[1]);
            data.DropType1 = TypeFunc.GetIntFromString(configData[2]);
            data.ItemID1 = TypeFunc.GetIntFromString(configData[3]);
            data.DropNum1 = TypeFunc.GetIntFromString(configData[4]);
            data.DropNumMax1 = TypeFunc.GetIntFromString(configData[5]);
            data.DropRate1 = TypeFunc.GetIntFromString(configData[6]);
            data.DropType2 = TypeFunc.GetIntFromString(configData[7]);
            data.ItemID2 = TypeFunc.GetIntFromString(configData[8]);
            data.DropNum2 = TypeFunc.GetIntFromString(configData[9]);
            data.DropNumMax2 = TypeFunc.GetIntFromString(configData[10]);
            data.DropRate2 = TypeFunc.GetIntFromString(configData[11]);
            data.DropType3 = TypeFunc.GetIntFromString(configData[12]);
            data.ItemID3 = TypeFunc.GetIntFromString(configData[13]);
            data.DropNum3 = TypeFunc.GetIntFromString(configData[14]);
            data.DropNumMax3 = TypeFunc.GetIntFromString(configData[15]);
            data.DropRate3 = TypeFunc.GetIntFromString(configData[16]);
            data.DropType4 = TypeFunc.GetIntFromString(configData[17]);
            data.ItemID4 = TypeFunc.GetIntFromString(configData[18]);
            data.DropNum4 = TypeFunc.GetIntFromString(configData[19]);
            data.DropNumMax4 = TypeFunc.GetIntFromString(configData[20]);
            data.DropRate4 = TypeFunc.GetIntFromString(configData[21]);
            data.DropType5 = TypeFunc.GetIntFromString(configData[22]);
            data.ItemID5 = TypeFunc.GetIntFromString(configData[23]);
            data.DropNum5 = TypeFunc.GetIntFromString(configData[24]);
            data.DropNumMax5 = TypeFunc.GetIntFromString(configData[25]);
            data.DropRate5 = TypeFunc.GetIntFromString(configData[26]);
            data.DropType6 = TypeFunc.GetIntFromString(configData[27]);
            data.ItemID6 = TypeFunc.GetIntFromString(configData[28]);
            data.DropNum6 = TypeFunc.GetIntFromString(configData[29]);
            data.DropNumMax6 = TypeFunc.GetIntFromString(configData[30]);
            data.DropRate6 = TypeFunc.GetIntFromString(configData[31]);
            data.DropType7 = TypeFunc.GetIntFromString(configData[32]);
            data.ItemID7 = TypeFunc.GetIntFromString(configData[33]);
            data.DropNum7 = TypeFunc.GetIntFromString(configData[34]);
            data.DropNumMax7 = TypeFunc.GetIntFromString(configData[35]);
            data.DropRate7 = TypeFunc.GetIntFromString(configData[36]);
            data.DropType8 = TypeFunc.GetIntFromString(configData[37]);
            data.ItemID8 = TypeFunc.GetIntFromString(configData[38]);
            data.DropNum8 = TypeFunc.GetIntFromString(configData[39]);
            data.DropNumMax8 = TypeFunc.GetIntFromString(configData[40]);
            data.DropRate8 = TypeFunc.GetIntFromString(configData[41]);
            data.DropType9 = TypeFunc.GetIntFromString(configData[42]);
            data.ItemID9 = TypeFunc.GetIntFromString(configData[43]);
            data.DropNum9 = TypeFunc.GetIntFromString(configData[44]);
            data.DropNumMax9 = TypeFunc.GetIntFromString(configData[45]);
            data.DropRate9 = TypeFunc.GetIntFromString(configData[46]);
            // Group n begins at column 2 + 5 × (n − 1): group 3 starts at 12, and group 10 starts
            // at 47 and ends with DropRate10 at 51.
            data.DropType10 = TypeFunc.GetIntFromString(configData[47]);
            data.ItemID10 = TypeFunc.GetIntFromString(configData[48]);
            data.DropNum10 = TypeFunc.GetIntFromString(configData[49]);
            data.DropNumMax10 = TypeFunc.GetIntFromString(configData[50]);
            data.DropRate10 = TypeFunc.GetIntFromString(configData[51]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
