/*
 * Loads the ButtonGuide config table lazily into a dictionary keyed by ID, turning each row into
 * thirteen integer fields by column position. Either getter triggers the single load on its first
 * call; afterwards both read the cached dictionary. Loading stops at the first row whose first
 * cell is empty, so rows below such a gap are never read.
 */
using System.Collections.Generic;

public class ButtonGuideConfig
{
		public int ID;
		public int NeedMask;
		/// <summary>
		/// PierceRectX, Y, W and H come from columns 2 to 5 in that order, so a column inserted
		/// into the table shifts every later field.
		/// </summary>
		public int PierceRectX;
		public int PierceRectY;
		public int PierceRectW;
		public int PierceRectH;
		public int NeedEffect;
		public int EffectCenterX;
		public int EffectCenterY;
		public int NeedArrow;
		public int ArrowDir;
		public int ArrowPosX;
		public int ArrowPosY;
}

public class ButtonGuideTable
{
    private Dictionary<int, ButtonGuideConfig> configs;

    public ButtonGuideTable()
    {

    }

    public Dictionary<int, ButtonGuideConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ButtonGuideConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    /// <summary>
    /// ContainsKey is checked before indexing, so a missing ID logs and returns null instead of
    /// throwing KeyNotFoundException.
    /// </summary>
    public ButtonGuideConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ButtonGuideConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from ButtonGuide");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ButtonGuide");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            ButtonGuideConfig cfg = processConfigData(lstCfgs[i]);
            configs.Add(cfg.ID, cfg);
        }
    }


	private ButtonGuideConfig processConfigData(List<string> configData)
	{
		ButtonGuideConfig someConfig = new ButtonGuideConfig();
		try
		{
										someConfig.ID = TypeFunc.GetIntFromString(configData[0]);
									someConfig.NeedMask = TypeFunc.GetIntFromString(configData[1]);
									someConfig.PierceRectX = TypeFunc.GetIntFromString(configData[2]);
									someConfig.PierceRectY = TypeFunc.GetIntFromString(configData[3]);
									someConfig.PierceRectW = TypeFunc.GetIntFromString(configData[4]);
									someConfig.PierceRectH = TypeFunc.GetIntFromString(configData[5]);
									someConfig.NeedEffect = TypeFunc.GetIntFromString(configData[6]);
									someConfig.EffectCenterX = TypeFunc.GetIntFromString(configData[7]);
									someConfig.EffectCenterY = TypeFunc.GetIntFromString(configData[8]);
									someConfig.NeedArrow = TypeFunc.GetIntFromString(configData[9]);
									someConfig.ArrowDir = TypeFunc.GetIntFromString(configData[10]);
									someConfig.ArrowPosX = TypeFunc.GetIntFromString(configData[11]);
									someConfig.ArrowPosY = TypeFunc.GetIntFromString(configData[12]);
								}
		catch (System.Exception ex)
		{
			// Example: a row with only ten cells sets ID through NeedArrow, then configData[10]
			// throws ArgumentOutOfRangeException; the exception is logged and the entry is kept
			// with ArrowDir, ArrowPosX and ArrowPosY at 0.
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//按钮引导步骤Table
