/*
 * Caches the ClickGuide config table as a dictionary keyed by ID, filled from the database on the
 * first call to either getter. Each row maps by position onto thirteen fields, all parsed as
 * integers except ClickIndex. Missing IDs are reported through DebugEx.Error and answered with
 * null.
 */
using System.Collections.Generic;

public class ClickGuideConfig
{
		public int ID;
		/// <summary>
		/// Holds the raw text of column 1; nothing here parses it.
		/// </summary>
		public string ClickIndex;
		public int NeedMask;
		public int LockDrag;
		public int NeedEffect;
		public int EffectCenterX;
		public int EffectCenterY;
		public int NeedArrow;
		public int ArrowDir;
		public int ArrowPosX;
		public int ArrowPosY;
		public int NeedMoveScene;
		public int ScenePosX;
}

public class ClickGuideTable
{
    private Dictionary<int, ClickGuideConfig> configs;

    public ClickGuideTable()
    {

    }

    public Dictionary<int, ClickGuideConfig> GetConfig()
    {
        if (configs == null)
        {
            // Created before loadConfigFromDB runs because that method adds into this field; if
            // the load throws partway, the non-null field prevents any retry and keeps the rows
            // added so far.
            configs = new Dictionary<int, ClickGuideConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public ClickGuideConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ClickGuideConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from ClickGuide");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ClickGuide");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            ClickGuideConfig cfg = processConfigData(lstCfgs[i]);
            configs.Add(cfg.ID, cfg);
        }
    }


	private ClickGuideConfig processConfigData(List<string> configData)
	{
		ClickGuideConfig someConfig = new ClickGuideConfig();
		try
		{
										someConfig.ID = TypeFunc.GetIntFromString(configData[0]);
									someConfig.ClickIndex = configData[1];
									someConfig.NeedMask = TypeFunc.GetIntFromString(configData[2]);
									someConfig.LockDrag = TypeFunc.GetIntFromString(configData[3]);
									someConfig.NeedEffect = TypeFunc.GetIntFromString(configData[4]);
									someConfig.EffectCenterX = TypeFunc.GetIntFromString(configData[5]);
									someConfig.EffectCenterY = TypeFunc.GetIntFromString(configData[6]);
									someConfig.NeedArrow = TypeFunc.GetIntFromString(configData[7]);
									someConfig.ArrowDir = TypeFunc.GetIntFromString(configData[8]);
									someConfig.ArrowPosX = TypeFunc.GetIntFromString(configData[9]);
									someConfig.ArrowPosY = TypeFunc.GetIntFromString(configData[10]);
									someConfig.NeedMoveScene = TypeFunc.GetIntFromString(configData[11]);
									someConfig.ScenePosX = TypeFunc.GetIntFromString(configData[12]);
								}
		catch (System.Exception ex)
		{
			// Any exception while reading a row, such as a row shorter than thirteen cells, is
			// logged, and the partly filled object is still returned and added under its ID.
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//点击引导步骤Table
