/*
 * Loads the BuffStateAddFormula config table once, on first use, into a dictionary keyed by the
 * StateToBeAddedIn column, and hands out either the whole dictionary or one entry. Whichever
 * getter runs first creates and fills the dictionary, and later calls reuse it. Each row's first
 * three cells map by position to the config's fields.
 */
using System.Collections.Generic;

public class BuffStateAddFormulaConfig
{
		/// <summary>
		/// Parsed from column 0 and used as the dictionary key, so each state may appear in only
		/// one row.
		/// </summary>
		public int StateToBeAddedIn;
		public string IgnoreState;
		public string ReplaceState;
}

public class BuffStateAddFormulaTable
{
    private Dictionary<int, BuffStateAddFormulaConfig> configs;

    public BuffStateAddFormulaTable()
    {

    }

    public Dictionary<int, BuffStateAddFormulaConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, BuffStateAddFormulaConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public BuffStateAddFormulaConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, BuffStateAddFormulaConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from BuffStateAddFormula");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "BuffStateAddFormula");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            BuffStateAddFormulaConfig cfg = processConfigData(lstCfgs[i]);
            // A second row with the same StateToBeAddedIn makes Add throw, so the load ends with
            // only the rows before it.
            configs.Add(cfg.StateToBeAddedIn, cfg);
        }
    }


	private BuffStateAddFormulaConfig processConfigData(List<string> configData)
	{
		BuffStateAddFormulaConfig someConfig = new BuffStateAddFormulaConfig();
		try
		{
										someConfig.StateToBeAddedIn = TypeFunc.GetIntFromString(configData[0]);
									someConfig.IgnoreState = configData[1];
									someConfig.ReplaceState = configData[2];
								}
		catch (System.Exception ex)
		{
			// A row with a single cell throws at index 1; the exception is logged and the entry is
			// still stored with IgnoreState and ReplaceState null.
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//Buff状态叠加公式Table
