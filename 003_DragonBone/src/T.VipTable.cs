/*
 * Builds a cache of VipConfig entries keyed by ID from the Vip table of the config database,
 * loaded on the first call to either accessor. Each row is a list of strings whose 38 cells are
 * parsed in order into the integer fields of VipConfig. Loading stops at the first row with an
 * empty ID cell.
 */
using System; 
using System.Collections.Generic;


/// <summary>
/// Fields are filled from columns 0 to 37 in declaration order, so adding or moving a column means
/// changing this class and processConfigData together.
/// </summary>
public class VipConfig
{
	public int ID;
	public int Level;
	public int Crystal;
	public int NeedCrystalNums;
	public int Buythephysicalnumber;
	public int Uppelimitoffriends;
	public int Testfield;
	public int TestfieldBuy;
	public int Thearena;
	public int Brave;
	public int BraveBuy;
	public int VIPgiftbag;
	public int EquipAutoStrenghenOpen;
	public int GemAutoSynthesisOpen;
	public int DigGoldDayTime;
	public int WorldBoss;
	public int JueDou;
	public int GuanQiaSaoDangCD;
    public int Juren;
    public int GeBuLin;
    public int BOSSDiaoLuo;
    public int Expedition;
    public int YiJianSaoDang;
    public int FriendPraiseNum;
    public int Luckydrawforfree;
    public int CoolDown1;
    public int CoolDown2;
    public int CoolDown3;
    public int Tavernposition;
    public int Gemsynthesis;
    public int Removestones;
    public int Refiningelements;
    public int Fullscreenbroadcast;
    public int Guild;
    public int TrainingExpVip;
    public int TrainingNumBase;
    public int SaoDangTime;
    public int DianGold;
}

public class VipTable
{

    /// <summary>
    /// This stays null until the first accessor call and is never rebuilt afterwards.
    /// </summary>
    private Dictionary<int,VipConfig> configs;

    public VipTable()
    {
    }

    public Dictionary<int,VipConfig> GetConfig()
    {
        // Because configs is set before loading, a load that fails part-way leaves a partial cache
        // that later calls do not reload.
        if(configs == null)
        {
            configs = new Dictionary<int,VipConfig>();
            loadConfigFromDB();
        }

        // The live dictionary is returned, not a copy.
        return configs;
    }

    public VipConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, VipConfig>();
            loadConfigFromDB();
        }
        
        if (!configs.ContainsKey(key))
        {
            // An unknown key is logged as an error and returns null.
            DebugEx.Error("Can't find value for given key " + key + " from Vip");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> configDataList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Vip");
        int count = configDataList.Count;
        for (int i = 0; i < count; i++)
        {
            // An empty first cell marks the end of the data, so rows after it are never read.
            if (configDataList[i][0] == String.Empty)
                break;

            VipConfig config = processConfigData(configDataList[i]);
            // Add throws if two rows share an ID, which ends the load at that row.
            configs.Add(config.ID, config);
        }
    }

    private VipConfig processConfigData(List<string> configData)
    {
        VipConfig result = new VipConfig();

        try
        {
            // Every column must be present, because a row with fewer than 38 cells throws at the
            // first missing index.
            result.ID							= TypeFunc.GetIntFromString(configData[0]);
            result.Level						= TypeFunc.GetIntFromString(configData[1]);
            result.Crystal						= TypeFunc.GetIntFromString(configData[2]);
            result.NeedCrystalNums				= TypeFunc.GetIntFromString(configData[3]);
            result.Buythephysicalnumber			= TypeFunc.GetIntFromString(configData[4]);
            result.Uppelimitoffriends			= TypeFunc.GetIntFromString(configData[5]);
            result.Testfield					= TypeFunc.GetIntFromString(configData[6]);
            result.TestfieldBuy					= TypeFunc.GetIntFromString(configData[7]);
            result.Thearena						= TypeFunc.GetIntFromString(configData[8]);
            result.Brave						= TypeFunc.GetIntFromString(configData[9]);
            result.BraveBuy						= TypeFunc.GetIntFromString(configData[10]);
            result.VIPgiftbag					= TypeFunc.GetIntFromString(configData[11]);
            result.EquipAutoStrenghenOpen		= TypeFunc.GetIntFromString(configData[12]);
            result.GemAutoSynthesisOpen			= TypeFunc.GetIntFromString(configData[13]);
            result.DigGoldDayTime				= TypeFunc.GetIntFromString(configData[14]);
            result.WorldBoss					= TypeFunc.GetIntFromString(configData[15]);
            result.JueDou						= TypeFunc.GetIntFromString(configData[16]);
            result.GuanQiaSaoDangCD				= TypeFunc.GetIntFromString(configData[17]);
            result.Juren						= TypeFunc.GetIntFromString(configData[18]);
            result.GeBuLin						= TypeFunc.GetIntFromString(configData[19]);
            result.BOSSDiaoLuo					= TypeFunc.GetIntFromString(configData[20]);
            result.Expedition					= TypeFunc.GetIntFromString(configData[21]);
            result.YiJianSaoDang				= TypeFunc.GetIntFromString(configData[22]);
            result.FriendPraiseNum				= TypeFunc.GetIntFromString(configData[23]);
            result.Luckydrawforfree				= TypeFunc.GetIntFromString(configData[24]);
            result.CoolDown1					= TypeFunc.GetIntFromString(configData[25]);
            result.CoolDown2					= TypeFunc.GetIntFromString(configData[26]);
            result.CoolDown3					= TypeFunc.GetIntFromString(configData[27]);
            result.Tavernposition				= TypeFunc.GetIntFromString(configData[28]);
            result.Gemsynthesis					= TypeFunc.GetIntFromString(configData[29]);
            result.Removestones					= TypeFunc.GetIntFromString(configData[30]);
            result.Refiningelements				= TypeFunc.GetIntFromString(configData[31]);
            result.Fullscreenbroadcast			= TypeFunc.GetIntFromString(configData[32]);
            result.Guild				        = TypeFunc.GetIntFromString(configData[33]);
            result.TrainingExpVip				= TypeFunc.GetIntFromString(configData[34]);
            result.TrainingNumBase				= TypeFunc.GetIntFromString(configData[35]);
            result.SaoDangTime				    = TypeFunc.GetIntFromString(configData[36]);
            // DianGold takes the last column, index 37.
            result.DianGold				        = TypeFunc.GetIntFromString(configData[37]);
		} 
        catch (Exception e)
        { 
			// The partly filled config is still returned and cached, with every field after the
			// failing column left at 0.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString() ); 
		}

        return result;
    }
}
