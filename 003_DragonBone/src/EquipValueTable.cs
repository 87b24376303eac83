/*
 * Reads the EquipValue config table from the config database on first use and caches it by ID for
 * GetConfig and GetConfigByKey. processConfigData turns each row into an EquipValueConfig with
 * twenty-six int fields holding a Max and a Min for each of thirteen stats, plus the ID. Loading
 * stops at the first row whose ID column is blank.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipValueTable
{
    /// <summary>
    /// Filled on the first call to either getter and kept afterwards, so the table is read from the
    /// database at most once per instance.
    /// </summary>
    private Dictionary<int, EquipValueConfig> configs;
    public Dictionary<int, EquipValueConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, EquipValueConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public EquipValueConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, EquipValueConfig>();
            loadConfigFromDB();
        }
        // An ID with no row logs an error naming the key and the EquipValue table, and returns
        // null.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "EquipValue");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquipValue");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            // The first empty ID cell ends the loop, so any rows below a gap are not loaded.
            if (ss[i][0] == System.String.Empty) return;
            EquipValueConfig item = processConfigData(ss[i]);
            // Two rows sharing an ID make Add throw, leaving the rows loaded so far in the cache
            // and the rest unread.
            configs.Add(item.ID, item);
        }
    }

    private EquipValueConfig processConfigData(List<string> configData)
    {
        EquipValueConfig tmpValue = new EquipValueConfig();
        // A row must have all 27 columns; with only 20, configData[20] throws, PowerMin through
        // StaminaMin stay 0, and the logged, partly filled object is still stored.
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            // Each stat uses two adjacent columns, Max first: stat k reads Max from column 2k-1
            // and Min from column 2k, so Attack uses 1 and 2, and Hit (k = 8) uses 15 and 16.
            tmpValue.AttackMax = (int)TypeFunc.GetIntFromString(configData[1]);
            tmpValue.AttackMin = (int)TypeFunc.GetIntFromString(configData[2]);
            tmpValue.DefenseMax = (int)TypeFunc.GetIntFromString(configData[3]);
            tmpValue.DefenseMin = (int)TypeFunc.GetIntFromString(configData[4]);
            tmpValue.HPMax = (int)TypeFunc.GetIntFromString(configData[5]);
            tmpValue.HPMin = (int)TypeFunc.GetIntFromString(configData[6]);
            tmpValue.RecoverMax = (int)TypeFunc.GetIntFromString(configData[7]);
            tmpValue.RecoverMin = (int)TypeFunc.GetIntFromString(configData[8]);
            tmpValue.AttackSpeedMax = (int)TypeFunc.GetIntFromString(configData[9]);
            tmpValue.AttackSpeedMin = (int)TypeFunc.GetIntFromString(configData[10]);
            tmpValue.MoveSpeedMax = (int)TypeFunc.GetIntFromString(configData[11]);
            tmpValue.MoveSpeedMin = (int)TypeFunc.GetIntFromString(configData[12]);
            tmpValue.DodgeMax = (int)TypeFunc.GetIntFromString(configData[13]);
            tmpValue.DodgeMin = (int)TypeFunc.GetIntFromString(configData[14]);
            tmpValue.HitMax = (int)TypeFunc.GetIntFromString(configData[15]);
            tmpValue.HitMin = (int)TypeFunc.GetIntFromString(configData[16]);
            tmpValue.CriticalMax = (int)TypeFunc.GetIntFromString(configData[17]);
            tmpValue.CriticalMin = (int)TypeFunc.GetIntFromString(configData[18]);
            tmpValue.PowerMax = (int)TypeFunc.GetIntFromString(configData[19]);
            tmpValue.PowerMin = (int)TypeFunc.GetIntFromString(configData[20]);
            tmpValue.DexterityMax = (int)TypeFunc.GetIntFromString(configData[21]);
            tmpValue.DexterityMin = (int)TypeFunc.GetIntFromString(configData[22]);
            tmpValue.ConstitutionMax = (int)TypeFunc.GetIntFromString(configData[23]);
            tmpValue.ConstitutionMin = (int)TypeFunc.GetIntFromString(configData[24]);
            tmpValue.StaminaMax = (int)TypeFunc.GetIntFromString(configData[25]);
            tmpValue.StaminaMin = (int)TypeFunc.GetIntFromString(configData[26]);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return tmpValue;
    }
}
/// <summary>
/// One EquipValue row; the parser does not compare Max with Min, so each pair is stored exactly as
/// the columns give it.
/// </summary>
public class EquipValueConfig
{
    public int ID;
    public int AttackMax;
    public int AttackMin;
    public int DefenseMax;
    public int DefenseMin;
    public int HPMax;
    public int HPMin;
    public int RecoverMax;
    public int RecoverMin;
    public int AttackSpeedMax;
    public int AttackSpeedMin;
    public int MoveSpeedMax;
    public int MoveSpeedMin;
    public int DodgeMax;
    public int DodgeMin;
    public int HitMax;
    public int HitMin;
    public int CriticalMax;
    public int CriticalMin;
    public int PowerMax;
    public int PowerMin;
    public int DexterityMax;
    public int DexterityMin;
    public int ConstitutionMax;
    public int ConstitutionMin;
    public int StaminaMax;
    public int StaminaMin;
}
