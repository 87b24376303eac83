/*
 * Reads the Recharge_Mivito table through the DataBaseMG singleton and builds one
 * Recharge_MivitoConfig per row by cell position. It keeps them in a dictionary that both public
 * getters share. Each row has a nineteenth cell, index 18, read into Currency. The Recharge tables
 * whose config classes have eighteen fields read only indices 0 to 17.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Caches the rows of the Recharge_Mivito config table, keyed by ID, and loads them on the first
/// lookup.
/// </summary>
public class Recharge_MivitoTable
{

    /// <summary>
    /// This field stays null until the first getter call. Null means the table has not been loaded
    /// yet, and it is never reset afterward.
    /// </summary>
    private Dictionary<int, Recharge_MivitoConfig> configs;
    
    public Recharge_MivitoTable()
    {
    }
    
    public Dictionary<int, Recharge_MivitoConfig> GetConfig()
    {
        if (configs == null)
        {
            // The dictionary is created before loadConfigFromDB runs, because that method adds
            // rows directly into this field.
            configs = new Dictionary<int, Recharge_MivitoConfig> ();
            this.loadConfigFromDB ();
        }
        
        // The cached dictionary itself is returned, not a copy, so changes made by callers are
        // seen by GetConfigByKey too.
        return configs;
    }
    
    public Recharge_MivitoConfig GetConfigByKey (int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, Recharge_MivitoConfig> ();
            this.loadConfigFromDB ();
        }
        
        if (configs.ContainsKey (key) == false)
        {
            // A missing key is reported through DebugEx.Error and returns null instead of
            // throwing.
            DebugEx.Error ("Can't find value for given key " + key + " from Recharge_Mivito");
            return null;
        }
        else
            return configs [key];
    }
    
    private void loadConfigFromDB ()
    {
        List<List<string>> lines = Singleton<DataBaseMG>.Ins.ReadFullTable (DatabaseType.ConfigDB, "Recharge_Mivito");
        
        for (int i = 0, length = lines.Count; i < length; i++)
        {
            // stop at the first blank line
            if (lines [i] [0] == string.Empty)
                return;
            
            Recharge_MivitoConfig config = processConfigData (lines [i]);
            // Add throws if two rows share an ID. Since configs is already non-null, the load then
            // stops for good with only the earlier rows.
            configs.Add (config.ID, config);
        }
    }
    
    private Recharge_MivitoConfig processConfigData (List<string> configData)
    {
        Recharge_MivitoConfig config = new Recharge_MivitoConfig ();
        try
        {
            // Cells 0 to 18 are read in order. A row of 18 cells throws at index 18, and the catch
            // logs it. The config is still returned with every field set except Currency, which
            // stays null.
            config.ID = TypeFunc.GetIntFromString (configData[0]);
            config.RechargeIconAtlas = (configData[1]);
            config.RechargeIconName = (configData[2]);
            config.RechargeName = (configData[3]);
            config.RechargeDesc = (configData[4]);
            config.CurrencyAtlas = (configData[5]);
            config.CurrencyIcon = (configData[6]);
            config.ShowPrice = (configData[7]);
            config.RMBPrice = TypeFunc.GetIntFromString (configData[8]);
            config.TokenNum = TypeFunc.GetIntFromString (configData[9]);
            config.PurchaseTimes = TypeFunc.GetIntFromString (configData[10]);
            config.GoldNumber = TypeFunc.GetIntFromString (configData[11]);
            config.IDString = (configData[12]);
            config.MonthCardDay = TypeFunc.GetIntFromString (configData[13]);
            config.FirstMin = TypeFunc.GetIntFromString (configData[14]);
            config.FirstMax = TypeFunc.GetIntFromString (configData[15]);
            config.SwitchRate = TypeFunc.GetIntFromString (configData[16]);
            config.IsFirstCharge = TypeFunc.GetIntFromString (configData[17]);
            config.Currency = (configData[18]);
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError ("config load exception: " + ex.ToString ());
        }
        return config;
    }
    
}
