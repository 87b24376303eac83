/// <summary>
/// 排行榜属性枚举
/// </summary>
public enum RankingUiDataType
{
    GoldRank = 0,       //金币排行
    ConsumeRank,		//钻石排行
    FightRank,          //战力排行
    LevelRank,		    //关卡排行

    /// <summary>
    /// count is 4 here and stays the member count only while new kinds go above it.
    /// </summary>
    count
};
