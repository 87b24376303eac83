/// <summary>
/// 个人属性管理器接口
/// </summary>
public interface IPlayerStatMG 
{
	/// <summary>
	/// 累加玩家属性
	/// </summary>
	void addStat(PlayerStat st, int amount);
	
	/// <summary>
	/// 判断某个属性是否够某个数量
	/// </summary>
	bool isStatEnough(PlayerStat st, int amount);
	
	/// <summary>
	/// 返回某个属性
	/// </summary>
	int getStat(PlayerStat st);
}
