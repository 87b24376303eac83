/// <summary>
/// 商店类型
/// </summary>
public enum StoreMode
{
    /// <summary>
    /// None is 0, meaning no store.
    /// </summary>
    None = 0,
    Store,             //商会
	ChallengeStore,    //讨伐兑换商店
	ArcadeStore,		//无限塔商店
	YuanzhengStore,    //远征商店
    ColiseumStore,	   //竞技场商店
	
}
