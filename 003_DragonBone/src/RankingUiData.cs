/*
 * Holds arrays indexed by Cmd.AllRankingType for ranking lists, the player's own entry and
 * equipment responses, plus a refresh timer.
 */
using System.Collections.Generic;

/// <summary>
/// 排行榜界面数据结构
/// </summary>
public class RankingUiData
{
    /// <summary>
    /// Field initializers run before this body, so mRankList already exists here; only the level,
    /// power, VIP and arena slots get lists, and any other slot stays null.
    /// </summary>
    public RankingUiData()
    {
        mRankList[(int)Cmd.AllRankingType._ERT_Level] = new List<Cmd.AllRankingData>();
        mRankList[(int)Cmd.AllRankingType._ERT_Power] = new List<Cmd.AllRankingData>();
        mRankList[(int)Cmd.AllRankingType._ERT_VIP] = new List<Cmd.AllRankingData>();
        mRankList[(int)Cmd.AllRankingType._ERT_Arena] = new List<Cmd.AllRankingData>();
    }


    // 对应的排行榜类型数据
    public List<Cmd.AllRankingData>[] mRankList = new List<Cmd.AllRankingData>[(int)Cmd.AllRankingType._ERT_MAX];

    // 自己的排名状况
    public Cmd.AllRankingData[] MyselfRankList = new Cmd.AllRankingData[(int)Cmd.AllRankingType._ERT_MAX];

    // 检查排行榜执行到竞技场里面的时间是否满2小时，满2小时后要重新请求数据
    // 中间会有一段时间不结算，这段时间走客户端缓存数据
    public float UpdateRankTimeCounter = 2 * 60 * 60;

    // 装备物品列表，原本叫排行榜列表，但现在改成玩家装备信息
    public Cmd.ItemList_Response[] mEquipItemList = new Cmd.ItemList_Response[(int)Cmd.AllRankingType._ERT_MAX];
}
