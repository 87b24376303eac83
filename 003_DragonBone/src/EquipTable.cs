/*
 * Loads the Equip config table once into an ID-keyed cache and serves both getters from it. Each
 * row becomes an EquipConfig with its ID, four OutQuaRate values and CombineGold, all parsed with
 * TypeFunc.GetIntFromString.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipTable
{
    /// <summary>
    /// Null until first use; after that the same dictionary is returned and no reload happens.
    /// </summary>
    private Dictionary<int, EquipConfig> configs;
    public Dictionary<int, EquipConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, EquipConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public EquipConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, EquipConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "Equip");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Equip");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            // Rows after the first blank ID are ignored because the loader returns here.
            if (ss[i][0] == System.String.Empty) return;
            EquipConfig item = processConfigData(ss[i]);
            configs.Add(item.ID, item);
        }
    }

    private EquipConfig processConfigData(List<string> configData)
    {
        EquipConfig tmpValue = new EquipConfig();
        // Example: the row 3, 10, 20, 30, 40, 500 gives ID 3, OutQuaRate1 to OutQuaRate4 of 10,
        // 20, 30 and 40, and CombineGold 500; a missing column is logged and its field stays 0.
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            tmpValue.OutQuaRate1 = (int)TypeFunc.GetIntFromString(configData[1]);
            tmpValue.OutQuaRate2 = (int)TypeFunc.GetIntFromString(configData[2]);
            tmpValue.OutQuaRate3 = (int)TypeFunc.GetIntFromString(configData[3]);
            tmpValue.OutQuaRate4 = (int)TypeFunc.GetIntFromString(configData[4]);
            tmpValue.CombineGold = (int)TypeFunc.GetIntFromString(configData[5]);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return tmpValue;
    }
}
/// <summary>
/// One Equip row; every field is an int read from columns 0 to 5 in declaration order.
/// </summary>
public class EquipConfig
{
    public int ID;
    public int OutQuaRate1;
    public int OutQuaRate2;
    public int OutQuaRate3;
    public int OutQuaRate4;
    public int CombineGold;
}
