/// <summary>
/// 个人各种属性相关
/// </summary>
public enum PlayerStat
{
	/// <summary>
	/// Gold is 0, the default stat.
	/// </summary>
	Stat_Gold = 0,
	Stat_Token,
	Stat_Energy,
}
