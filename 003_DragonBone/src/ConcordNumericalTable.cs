/*
 * Loads the ConcordNumerical config table once, when either getter is first called, into a
 * dictionary keyed by ConcordID. Each row supplies two integer columns, a text column, two more
 * integers and a final text column, copied by position into a ConcordNumericalConfig.
 */
using System.Collections.Generic;

public class ConcordNumericalConfig
{
		public int ConcordID;
		public int Mapping;
		public string Rolecombination;
		public int Buff;
		public int Addition;
		public string InputBox;
}

public class ConcordNumericalTable
{
    private Dictionary<int, ConcordNumericalConfig> configs;

    public ConcordNumericalTable()
    {

    }

    public Dictionary<int, ConcordNumericalConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ConcordNumericalConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public ConcordNumericalConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ConcordNumericalConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from ConcordNumerical");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ConcordNumerical");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            ConcordNumericalConfig cfg = processConfigData(lstCfgs[i]);
            // Keyed by ConcordID from column 0, so each ConcordID can have only one row; a
            // duplicate makes Add throw and stops the load there.
            configs.Add(cfg.ConcordID, cfg);
        }
    }


	private ConcordNumericalConfig processConfigData(List<string> configData)
	{
		ConcordNumericalConfig someConfig = new ConcordNumericalConfig();
		try
		{
										// Cells 0 to 5 feed ConcordID, Mapping, Rolecombination,
										// Buff, Addition and InputBox in that order; a row with
										// five cells leaves InputBox null after the logged
										// exception.
										someConfig.ConcordID = TypeFunc.GetIntFromString(configData[0]);
									someConfig.Mapping = TypeFunc.GetIntFromString(configData[1]);
									someConfig.Rolecombination = configData[2];
									someConfig.Buff = TypeFunc.GetIntFromString(configData[3]);
									someConfig.Addition = TypeFunc.GetIntFromString(configData[4]);
									someConfig.InputBox = configData[5];
								}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//每个羁绊组加成连线组合详细数据
