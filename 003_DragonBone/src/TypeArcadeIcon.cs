/// <summary>
/// 有关Icon对应的集合类型
/// </summary>
public enum TypeArcadeIcon
{
	/// <summary>
	/// Members take 0 to 3 by order.
	/// </summary>
	MonsterKilled,
	GoldEarned,
	ExpEarned,
	ScoreEarned,
}
