/*
 * Holds row records and read-once lookup tables for several tables of the config database. Each
 * *Table class reads its named table through Singleton<DataBaseMG>.Ins.ReadFullTable the first
 * time either getter is called. It turns each row of string cells into a record by fixed column
 * position and keys the records by their parsed ID. Loading stops at the first row whose first
 * cell is empty. A row that fails to parse is logged and still stored, keeping the fields set
 * before the failure. The five NewActivity_* tables share one 37-column layout, while
 * NormalAttack, OnlineRewards and PassiveSkill use shorter layouts of their own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the NewActivity_Indonesia table. Fields are declared in column order, so the Nth
/// field here is filled from cell N-1 by processConfigData, running from ID at cell 0 to Quantity4
/// at cell 36.
/// </summary>
public class NewActivity_IndonesiaConfig
{
	public int ID;
	public int Server;
	public int TitleType;
	public int Repeat;
	public int Cycle;
	public int ShowType;
	/// <summary>
	/// Title through ConditionWord (cells 6 to 11) are kept as the raw cell strings. BeginTime and
	/// EndTime are not parsed into dates by this code.
	/// </summary>
	public string Title;
	public string BeginTime;
	public string EndTime;
	public string TimeShow;
	public string Message;
	public string ConditionWord;
	/// <summary>
	/// The suffix-1 group in cells 12 to 18 and the suffix-2 group in cells 19 to 25 have the same
	/// seven fields in the same order.
	/// </summary>
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	/// <summary>
	/// Prize/Quantity pairs sit in cells 29 to 36, so PrizeN comes from cell 27 + 2N and QuantityN
	/// from cell 28 + 2N. For N = 3 that gives cells 33 and 34.
	/// </summary>
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	
}

/// <summary>
/// Read-once lookup of NewActivity_Indonesia records by ID. Both public getters share one lazily
/// built dictionary, so whichever is called first triggers the single database read.
/// </summary>
public class NewActivity_IndonesiaTable
{
    /// <summary>
    /// Stays null until the first getter call, and null is the only sign that loading has not yet
    /// run. Setting this field anywhere else would make the getters skip loading.
    /// </summary>
    private Dictionary<int, NewActivity_IndonesiaConfig> configs;

    public NewActivity_IndonesiaTable() { }

    /// <summary>
    /// Returns the table's own dictionary, not a copy. Entries a caller adds or removes change what
    /// GetConfigByKey finds afterwards.
    /// </summary>
    public Dictionary<int, NewActivity_IndonesiaConfig> GetConfig()
    {
        if (null == configs)
        {
            // The dictionary is assigned before loadConfigFromDB runs because that method adds
            // into this field. Because of this order, a load that throws partway leaves a partly
            // filled dictionary, and since the field is no longer null the table is not read again
            // on the next call.
            configs = new Dictionary<int, NewActivity_IndonesiaConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public NewActivity_IndonesiaConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_IndonesiaConfig>();
            loadConfigFromDB();
        }

        // A missing key is logged through DebugEx and answered with null, so callers must check
        // the result. For example, with IDs 1 and 2 loaded, key 3 logs an error and returns null.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from NewActivity_Indonesia");
            return null;
        }

        return configs[key];
    }

    /// <summary>
    /// Reads every row of the table as a list of cell strings, converts each row with
    /// processConfigData and adds the record under its parsed ID. Rows are taken in the order
    /// ReadFullTable returns them.
    /// </summary>
    void loadConfigFromDB()
    {
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_Indonesia");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            // The first row whose ID cell is empty ends the whole load with return, not continue.
            // With rows holding IDs 1, an empty cell and 3, only ID 1 is stored. A row with no
            // cells at all would throw here instead of stopping.
            if (configData[0] == string.Empty)
                return;
            NewActivity_IndonesiaConfig item = processConfigData(configData);
            // Dictionary.Add throws ArgumentException on a repeated ID. That ends the loop and
            // propagates out of the getter that triggered the load, so IDs within the table must
            // be unique.
            configs.Add(item.ID, item);
        }
    }

    /// <summary>
    /// Maps cells to fields by fixed index. A row shorter than 37 cells throws at the first missing
    /// index; the exception is caught and logged, and the record comes back with that field and
    /// every later one left at 0 or null. A 30-cell row, for instance, sets everything through
    /// Prize1 (cell 29) and leaves Quantity1 and the later prize fields at their defaults.
    /// </summary>
    NewActivity_IndonesiaConfig processConfigData(List<string> configData)
    {
        NewActivity_IndonesiaConfig config = new NewActivity_IndonesiaConfig();
        try
        {
			// Numeric cells go through TypeFunc.GetIntFromString, and string cells are stored
			// exactly as read. The caller uses the ID set here as the dictionary key.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Server = TypeFunc.GetIntFromString(configData[1]);
			config.TitleType = TypeFunc.GetIntFromString(configData[2]);
			config.Repeat = TypeFunc.GetIntFromString(configData[3]);
			config.Cycle = TypeFunc.GetIntFromString(configData[4]);
			config.ShowType = TypeFunc.GetIntFromString(configData[5]);
			config.Title = configData[6];
			config.BeginTime = configData[7];
			config.EndTime = configData[8];
			config.TimeShow = configData[9];
			config.Message = configData[10];
			config.ConditionWord = configData[11];
			config.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			config.Target1 = TypeFunc.GetIntFromString(configData[13]);
			config.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			config.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			config.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			config.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			config.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			config.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			config.Target2 = TypeFunc.GetIntFromString(configData[20]);
			config.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			config.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			config.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			config.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			config.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			config.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			config.BeforeText = configData[27];
			config.AfterText = configData[28];
			config.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[36]);
        }
        catch (Exception e)
        {
            // Logs through UnityEngine's Debug rather than DebugEx. The partly filled record is
            // still returned, and loadConfigFromDB adds it under whatever ID it received.
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// Record for one NewActivity_MiddleEast row, with the same 37 fields and cell positions as the
/// Indonesia record. A layout change has to be made both in these declarations and in this table's
/// processConfigData.
/// </summary>
public class NewActivity_MiddleEastConfig
{
	public int ID;
	public int Server;
	public int TitleType;
	public int Repeat;
	public int Cycle;
	public int ShowType;
	public string Title;
	public string BeginTime;
	public string EndTime;
	public string TimeShow;
	public string Message;
	public string ConditionWord;
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	
}

/// <summary>
/// Reads NewActivity_MiddleEast with the same logic as the Indonesia table; only the table name and
/// the record type differ.
/// </summary>
public class NewActivity_MiddleEastTable
{
    private Dictionary<int, NewActivity_MiddleEastConfig> configs;

    public NewActivity_MiddleEastTable() { }

    /// <summary>
    /// Either getter may be called first. Both run the same null check before touching the
    /// dictionary, so the table is read once per instance whichever comes first.
    /// </summary>
    public Dictionary<int, NewActivity_MiddleEastConfig> GetConfig()
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_MiddleEastConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public NewActivity_MiddleEastConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_MiddleEastConfig>();
            loadConfigFromDB();
        }

        // The key is looked up twice, first with ContainsKey and then with the indexer. The
        // indexer cannot throw here because the key was just confirmed present.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from NewActivity_MiddleEast");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        // The table name must match the database table exactly. The same name appears in the
        // not-found message of GetConfigByKey, so the two should be changed together.
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_MiddleEast");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            // Rows after the first empty-ID row are never read, even if they hold data. An empty
            // row is therefore a hard end marker for this table, not a gap.
            if (configData[0] == string.Empty)
                return;
            NewActivity_MiddleEastConfig item = processConfigData(configData);
            configs.Add(item.ID, item);
        }
    }

    /// <summary>
    /// Always returns a record, even when parsing fails partway, so a bad row is stored under its
    /// ID rather than skipped.
    /// </summary>
    NewActivity_MiddleEastConfig processConfigData(List<string> configData)
    {
        NewActivity_MiddleEastConfig config = new NewActivity_MiddleEastConfig();
        try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Server = TypeFunc.GetIntFromString(configData[1]);
			config.TitleType = TypeFunc.GetIntFromString(configData[2]);
			config.Repeat = TypeFunc.GetIntFromString(configData[3]);
			config.Cycle = TypeFunc.GetIntFromString(configData[4]);
			config.ShowType = TypeFunc.GetIntFromString(configData[5]);
			config.Title = configData[6];
			config.BeginTime = configData[7];
			config.EndTime = configData[8];
			config.TimeShow = configData[9];
			config.Message = configData[10];
			config.ConditionWord = configData[11];
			config.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			config.Target1 = TypeFunc.GetIntFromString(configData[13]);
			config.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			config.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			config.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			config.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			config.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			// Cells 19 to 25 fill the second group in the same order that cells 12 to 18 fill the
			// first, starting with EventType and ending with CalType.
			config.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			config.Target2 = TypeFunc.GetIntFromString(configData[20]);
			config.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			config.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			config.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			config.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			config.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			config.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			config.BeforeText = configData[27];
			config.AfterText = configData[28];
			config.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[36]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// Record for one NewActivity_NorthAmerica row, laid out like the other NewActivity_* records with
/// 37 cells per row.
/// </summary>
public class NewActivity_NorthAmericaConfig
{
	public int ID;
	public int Server;
	public int TitleType;
	public int Repeat;
	public int Cycle;
	public int ShowType;
	public string Title;
	public string BeginTime;
	public string EndTime;
	public string TimeShow;
	public string Message;
	public string ConditionWord;
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	
}

/// <summary>
/// Read-once lookup for NewActivity_NorthAmerica, keyed by the ID in cell 0.
/// </summary>
public class NewActivity_NorthAmericaTable
{
    private Dictionary<int, NewActivity_NorthAmericaConfig> configs;

    public NewActivity_NorthAmericaTable() { }

    /// <summary>
    /// If the database table is empty or begins with an empty-ID row, this returns an empty
    /// dictionary. The table is still not read again, because configs is no longer null.
    /// </summary>
    public Dictionary<int, NewActivity_NorthAmericaConfig> GetConfig()
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_NorthAmericaConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public NewActivity_NorthAmericaConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_NorthAmericaConfig>();
            loadConfigFromDB();
        }

        // With an empty table every key misses here, so each lookup writes an error log and
        // returns null.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from NewActivity_NorthAmerica");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        // The row list from ReadFullTable is indexed directly, and its Count bounds the loop. Each
        // inner list holds one row's cells in column order.
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_NorthAmerica");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            if (configData[0] == string.Empty)
                return;
            NewActivity_NorthAmericaConfig item = processConfigData(configData);
            configs.Add(item.ID, item);
        }
    }

    /// <summary>
    /// Cells 27 and 28 are strings placed between the JumpUI number in cell 26 and the prize
    /// numbers from cell 29. Mixing them up would shift every later field.
    /// </summary>
    NewActivity_NorthAmericaConfig processConfigData(List<string> configData)
    {
        NewActivity_NorthAmericaConfig config = new NewActivity_NorthAmericaConfig();
        try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Server = TypeFunc.GetIntFromString(configData[1]);
			config.TitleType = TypeFunc.GetIntFromString(configData[2]);
			config.Repeat = TypeFunc.GetIntFromString(configData[3]);
			config.Cycle = TypeFunc.GetIntFromString(configData[4]);
			config.ShowType = TypeFunc.GetIntFromString(configData[5]);
			config.Title = configData[6];
			config.BeginTime = configData[7];
			config.EndTime = configData[8];
			config.TimeShow = configData[9];
			config.Message = configData[10];
			config.ConditionWord = configData[11];
			config.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			config.Target1 = TypeFunc.GetIntFromString(configData[13]);
			config.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			config.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			config.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			config.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			config.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			config.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			config.Target2 = TypeFunc.GetIntFromString(configData[20]);
			config.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			config.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			config.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			config.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			config.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			config.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			config.BeforeText = configData[27];
			config.AfterText = configData[28];
			config.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[36]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// Record for one NewActivity_Russia row, using the shared 37-cell NewActivity layout.
/// </summary>
public class NewActivity_RussiaConfig
{
	public int ID;
	public int Server;
	public int TitleType;
	public int Repeat;
	public int Cycle;
	public int ShowType;
	public string Title;
	public string BeginTime;
	public string EndTime;
	public string TimeShow;
	public string Message;
	public string ConditionWord;
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	
}

/// <summary>
/// Read-once lookup for NewActivity_Russia. Records are created only inside loadConfigFromDB, and
/// the getters only read from the dictionary.
/// </summary>
public class NewActivity_RussiaTable
{
    private Dictionary<int, NewActivity_RussiaConfig> configs;

    public NewActivity_RussiaTable() { }

    public Dictionary<int, NewActivity_RussiaConfig> GetConfig()
    {
        if (null == configs)
        {
            // Creating the dictionary first lets loadConfigFromDB add into it directly.
            configs = new Dictionary<int, NewActivity_RussiaConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public NewActivity_RussiaConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_RussiaConfig>();
            loadConfigFromDB();
        }

        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from NewActivity_Russia");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_Russia");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            // The test compares the cell with string.Empty exactly, so a cell holding only spaces
            // does not end the load and is passed on to processConfigData as an ID cell.
            if (configData[0] == string.Empty)
                return;
            NewActivity_RussiaConfig item = processConfigData(configData);
            configs.Add(item.ID, item);
        }
    }

    /// <summary>
    /// Converts one NewActivity_Russia row, catching any exception from indexing or conversion so
    /// that one bad row does not stop the remaining rows.
    /// </summary>
    NewActivity_RussiaConfig processConfigData(List<string> configData)
    {
        NewActivity_RussiaConfig config = new NewActivity_RussiaConfig();
        try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Server = TypeFunc.GetIntFromString(configData[1]);
			config.TitleType = TypeFunc.GetIntFromString(configData[2]);
			config.Repeat = TypeFunc.GetIntFromString(configData[3]);
			config.Cycle = TypeFunc.GetIntFromString(configData[4]);
			config.ShowType = TypeFunc.GetIntFromString(configData[5]);
			config.Title = configData[6];
			config.BeginTime = configData[7];
			config.EndTime = configData[8];
			config.TimeShow = configData[9];
			config.Message = configData[10];
			config.ConditionWord = configData[11];
			config.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			config.Target1 = TypeFunc.GetIntFromString(configData[13]);
			config.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			config.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			config.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			config.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			config.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			config.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			config.Target2 = TypeFunc.GetIntFromString(configData[20]);
			config.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			config.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			config.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			config.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			config.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			config.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			config.BeforeText = configData[27];
			config.AfterText = configData[28];
			config.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[36]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// Record for one NewActivity_Test row, using the same 37-cell NewActivity layout.
/// </summary>
public class NewActivity_TestConfig
{
	public int ID;
	public int Server;
	public int TitleType;
	public int Repeat;
	public int Cycle;
	public int ShowType;
	public string Title;
	public string BeginTime;
	public string EndTime;
	public string TimeShow;
	public string Message;
	public string ConditionWord;
	public int EventType1;
	public int Target1;
	public int InitType1;
	public int InitValue1;
	public int FinishValue1;
	public int CompareType1;
	public int CalType1;
	public int EventType2;
	public int Target2;
	public int InitType2;
	public int InitValue2;
	public int FinishValue2;
	public int CompareType2;
	public int CalType2;
	public int JumpUI;
	public string BeforeText;
	public string AfterText;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	public int Prize4;
	public int Quantity4;
	
}

/// <summary>
/// Read-once lookup for NewActivity_Test, with the same null-check loading, empty-ID stop and
/// not-found logging as the other tables.
/// </summary>
public class NewActivity_TestTable
{
    private Dictionary<int, NewActivity_TestConfig> configs;

    public NewActivity_TestTable() { }

    public Dictionary<int, NewActivity_TestConfig> GetConfig()
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_TestConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public NewActivity_TestConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NewActivity_TestConfig>();
            loadConfigFromDB();
        }

        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from NewActivity_Test");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        // Reads the NewActivity_Test table from ConfigDB in the same way as the other NewActivity
        // tables.
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_Test");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            if (configData[0] == string.Empty)
                return;
            NewActivity_TestConfig item = processConfigData(configData);
            // An ID already present makes Add throw, and the rest of the rows are not loaded.
            configs.Add(item.ID, item);
        }
    }

    NewActivity_TestConfig processConfigData(List<string> configData)
    {
        NewActivity_TestConfig config = new NewActivity_TestConfig();
        try
        {
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Server = TypeFunc.GetIntFromString(configData[1]);
			config.TitleType = TypeFunc.GetIntFromString(configData[2]);
			config.Repeat = TypeFunc.GetIntFromString(configData[3]);
			config.Cycle = TypeFunc.GetIntFromString(configData[4]);
			config.ShowType = TypeFunc.GetIntFromString(configData[5]);
			config.Title = configData[6];
			config.BeginTime = configData[7];
			config.EndTime = configData[8];
			config.TimeShow = configData[9];
			config.Message = configData[10];
			config.ConditionWord = configData[11];
			config.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			config.Target1 = TypeFunc.GetIntFromString(configData[13]);
			config.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			config.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			config.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			config.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			config.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			config.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			config.Target2 = TypeFunc.GetIntFromString(configData[20]);
			config.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			config.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			config.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			config.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			config.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			config.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			config.BeforeText = configData[27];
			config.AfterText = configData[28];
			config.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			config.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			config.Quantity4 = TypeFunc.GetIntFromString(configData[36]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// One row of the NormalAttack table with eleven cells. Effect names and HitAction are kept as
/// strings, while sound, delay, speed, shake and SelectObject values are parsed as ints.
/// </summary>
public class NormalAttackConfig
{
	public int ID;
	public string StartEffect;
	public int StartSound;
	public int StartDelay;
	public string FlyEffect;
	public int FlySpeed;
	public int CameraShake;
	public string HitEffect;
	public int HitSound;
	public string HitAction;
	public int SelectObject;
	
}

/// <summary>
/// Read-once lookup of NormalAttack records by ID. It loads on the first call to either getter,
/// exactly like the activity tables.
/// </summary>
public class NormalAttackTable
{
    private Dictionary<int, NormalAttackConfig> configs;

    public NormalAttackTable() { }

    public Dictionary<int, NormalAttackConfig> GetConfig()
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NormalAttackConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public NormalAttackConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, NormalAttackConfig>();
            loadConfigFromDB();
        }

        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from NormalAttack");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        // The NormalAttack table name here also appears in the not-found message below, so the two
        // should be changed together.
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NormalAttack");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            if (configData[0] == string.Empty)
                return;
            NormalAttackConfig item = processConfigData(configData);
            configs.Add(item.ID, item);
        }
    }

    NormalAttackConfig processConfigData(List<string> configData)
    {
        NormalAttackConfig config = new NormalAttackConfig();
        try
        {
			// String cells are 1, 4, 7 and 9, and all the others are ints. A row needs 11 cells; a
			// shorter one leaves its trailing fields at 0 or null after the caught exception.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.StartEffect = configData[1];
			config.StartSound = TypeFunc.GetIntFromString(configData[2]);
			config.StartDelay = TypeFunc.GetIntFromString(configData[3]);
			config.FlyEffect = configData[4];
			config.FlySpeed = TypeFunc.GetIntFromString(configData[5]);
			config.CameraShake = TypeFunc.GetIntFromString(configData[6]);
			config.HitEffect = configData[7];
			config.HitSound = TypeFunc.GetIntFromString(configData[8]);
			config.HitAction = configData[9];
			config.SelectObject = TypeFunc.GetIntFromString(configData[10]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// One OnlineRewards row: an ID, a Condition number and up to three Prize/Quantity pairs in cells 2
/// to 7.
/// </summary>
public class OnlineRewardsConfig
{
	public int ID;
	public int Condition;
	public int Prize1;
	public int Quantity1;
	public int Prize2;
	public int Quantity2;
	public int Prize3;
	public int Quantity3;
	
}

/// <summary>
/// Read-once lookup of OnlineRewards records by ID. Returned records are shared objects, so
/// changing one changes it for every later lookup.
/// </summary>
public class OnlineRewardsTable
{
    private Dictionary<int, OnlineRewardsConfig> configs;

    public OnlineRewardsTable() { }

    public Dictionary<int, OnlineRewardsConfig> GetConfig()
    {
        if (null == configs)
        {
            configs = new Dictionary<int, OnlineRewardsConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public OnlineRewardsConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, OnlineRewardsConfig>();
            loadConfigFromDB();
        }

        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from OnlineRewards");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "OnlineRewards");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            // An empty ID cell ends the load, so only the rows before it are available.
            if (configData[0] == string.Empty)
                return;
            OnlineRewardsConfig item = processConfigData(configData);
            configs.Add(item.ID, item);
        }
    }

    OnlineRewardsConfig processConfigData(List<string> configData)
    {
        OnlineRewardsConfig config = new OnlineRewardsConfig();
        try
        {
			// All eight cells are parsed as ints. For a 5-cell row, ID, Condition, Prize1,
			// Quantity1 and Prize2 are set, and Quantity2 onward stay 0.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.Condition = TypeFunc.GetIntFromString(configData[1]);
			config.Prize1 = TypeFunc.GetIntFromString(configData[2]);
			config.Quantity1 = TypeFunc.GetIntFromString(configData[3]);
			config.Prize2 = TypeFunc.GetIntFromString(configData[4]);
			config.Quantity2 = TypeFunc.GetIntFromString(configData[5]);
			config.Prize3 = TypeFunc.GetIntFromString(configData[6]);
			config.Quantity3 = TypeFunc.GetIntFromString(configData[7]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// One PassiveSkill row: four int cells, ID, TriggerType, Condition and TrigerParam, in that order.
/// </summary>
public class PassiveSkillConfig
{
	public int ID;
	public int TriggerType;
	public int Condition;
	public int TrigerParam;
	
}

/// <summary>
/// Read-once lookup of PassiveSkill records by ID, loaded on the first getter call.
/// </summary>
public class PassiveSkillTable
{
    private Dictionary<int, PassiveSkillConfig> configs;

    public PassiveSkillTable() { }

    public Dictionary<int, PassiveSkillConfig> GetConfig()
    {
        if (null == configs)
        {
            configs = new Dictionary<int, PassiveSkillConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public PassiveSkillConfig GetConfigByKey(int key)
    {
        if (null == configs)
        {
            configs = new Dictionary<int, PassiveSkillConfig>();
            loadConfigFromDB();
        }

        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from PassiveSkill");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        // Reads PassiveSkill from ConfigDB, stopping at the first row whose ID cell is empty.
        List<List<string>> values = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "PassiveSkill");
        int length = values.Count;
        List<string> configData;
        for (int i = 0; i < length; ++i)
        {
            configData = values[i];
            if (configData[0] == string.Empty)
                return;
            PassiveSkillConfig item = processConfigData(configData);
            configs.Add(item.ID, item);
        }
    }

    PassiveSkillConfig processConfigData(List<string> configData)
    {
        PassiveSkillConfig config = new PassiveSkillConfig();
        try
        {
			// A row shorter than four cells throws at the first missing index. The caught
			// exception leaves the remaining fields at 0, and the record is still stored.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.TriggerType = TypeFunc.GetIntFromString(configData[1]);
			config.Condition = TypeFunc.GetIntFromString(configData[2]);
			config.TrigerParam = TypeFunc.GetIntFromString(configData[3]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
/// <summary>
/// Holds two string fields and no ID field, so unlike the other records here it has no value a
/// table could use as its dictionary key.
/// </summary>
public class PodNameConfig
{
	public string RandomName3;
	public string RandomName4;
	
}
