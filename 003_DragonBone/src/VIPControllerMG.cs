/*
 * Looks up VIP-dependent values for the current player. Initialize only constructs an instance.
 * GetVIPData builds the VIP table key from the player's VIP level and fetches that row once. It
 * then maps each VIPDataType to a player field or a column of the row, and a type not handled in
 * the switch returns 0.
 */
using Cmd;
using UnityEngine;

public class VIPControllerMG : IVIPController
{
    public static VIPControllerMG Initialize()
    {
        VIPControllerMG mg = new VIPControllerMG();
        return mg;
    }

    public int GetVIPData(VIPDataType type)
	{
	    int curVIPLevel = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
	    // The key is the offset plus the level, e.g. VIP level 3 gives 320000003.
	    int vipID = 320000000 + curVIPLevel;
	    int value = 0;
        // Fetched before the switch, so this lookup also runs for the cases that only read player
        // data.
        VipConfig thisVipCfg = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(vipID);
        switch(type)
	    {
	        // Level and experience come straight from player data, not from the table.
	        case VIPDataType.CurrentVIPLevel:
                value = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
	            break;
	        case VIPDataType.CurrentVIPExp:
	            value = Singleton<DataCenter>.Ins.m_PlayerData.VIPexp;
	            break;
	        case VIPDataType.CrystalNeedded:
                // Returns the next level's crystal value, or the current row's when no next row
                // exists, as happens at the top VIP level.
                if (Singleton<ConfigMG>.Ins.m_VipTable.GetConfig().ContainsKey(vipID + 1))
	            {
                    value = Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(vipID + 1).Crystal;

	            }
	            else
	            {
	                value = thisVipCfg.Crystal;
	            }
	            
	            break;

	        case VIPDataType.LuckyDrawFreeTimes:
	            value = thisVipCfg.Luckydrawforfree;
	            break;

	        case VIPDataType.ExcavationFreeTimeNormal:
                value = thisVipCfg.CoolDown1;
	            break;
	        case VIPDataType.ExcavationFreeTimeSilver:
                value = thisVipCfg.CoolDown2;
	            break;
	        case VIPDataType.ExcavationFreeTimeGold:
                value = thisVipCfg.CoolDown3;
	            break;
	        // The energy purchase panel uses this value as its cap on buys.
	        case VIPDataType.BuyPhysicalTimes:
                value = thisVipCfg.Buythephysicalnumber;
	            break;
	        case VIPDataType.MaxNumOfFriends:
                value = thisVipCfg.Uppelimitoffriends;
	            break;
	        case VIPDataType.TeamFreeSlotNum:
                value = thisVipCfg.Tavernposition;
	            break;
	        // Each remaining case returns its column unchanged; nothing is scaled or clamped here.
	        case VIPDataType.GemSyntSucRateIncreaseValue:
                value = thisVipCfg.Gemsynthesis;
	            break;
	        case VIPDataType.GemMountCostReducePercent:
                value = thisVipCfg.Removestones;
	            break;
	        case VIPDataType.TestFieldEnterTimes:
                value = thisVipCfg.Testfield;
	            break;
	        case VIPDataType.ArenaFreeEnterTimes:
                value = thisVipCfg.Thearena;
	            break;
	        case VIPDataType.RefiningElemetMultiple:
                value = thisVipCfg.Refiningelements;
	            break;
	        case VIPDataType.BroadcastWhenEnterGame:
                value = thisVipCfg.Fullscreenbroadcast;
	            break;
	        case VIPDataType.VIPGiftBagID:
                value = thisVipCfg.VIPgiftbag;
	            break;
	        case VIPDataType.BraveMazeMaxEnterTimes:
                value = thisVipCfg.Brave;
	            break;
            case VIPDataType.EquipAutoStrenghenOpen:
                value = thisVipCfg.EquipAutoStrenghenOpen;
                break;
            case VIPDataType.GemAutoSynthesisOpen:
                value = thisVipCfg.GemAutoSynthesisOpen;
                break;
            case VIPDataType.TestFieldBuyTimes:
                value = thisVipCfg.TestfieldBuy;
                break;
            case VIPDataType.BraveMazeMaxBuyTimes:
                value = thisVipCfg.BraveBuy;
                break;
            case VIPDataType.DigGoldDayTime:
                value = thisVipCfg.DigGoldDayTime;
                break;
            case VIPDataType.WorldBoosTimes:
                value = thisVipCfg.WorldBoss;
                break;
            case VIPDataType.LevelMopupCD:
                value = thisVipCfg.GuanQiaSaoDangCD;
                break;
            case VIPDataType.ArcadeOneKeyMopup:
                value = thisVipCfg.YiJianSaoDang;
                break;
	    }

	    return value;
	}
}
