using Cmd;

/// <summary>
/// Groups are ordered by tier, BRONZE 0 up to DIAMOND 5, so higher values are higher groups.
/// </summary>
public enum ARENA_GROUP_TYPE
{
	ARENA_GROUP_BRONZE = 0,			// 铜组
	ARENA_GROUP_IRON = 1,			// 铁组
	ARENA_GROUP_SILVER = 2,			// 银组
	ARENA_GROUP_GOLD = 3,			// 金组
	ARENA_GROUP_PLATINUM = 4,		// 白金组
	ARENA_GROUP_DIAMOND = 5,		// 钻石组
};

public enum BATTLE_REPORT_TYPE
{
	ARNEA_REPORT = 0,		// 竞技场战报
	COLISEUM_REPORT = 1,	// 角斗场战报
};
