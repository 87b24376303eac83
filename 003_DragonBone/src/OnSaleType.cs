/// <summary>
/// 促销类型
/// </summary>
public enum OnSaleType
{
	/// <summary>
	/// LockOpend is 0, the default sale state.
	/// </summary>
	LockOpend = 0,//即将开启
	Discount =1,//打折
	TimeLimit = 2,//限时抢购
	HasHired = 3,//已经有
};
