/// <summary>
/// All_UpdateData refreshes everything. The other ids each cover one resource kind.
/// </summary>
public enum DataUpdateEventType
{
	All_UpdateData = 0,				// 全部更新（在初始化的时候调用）
	Gold_UpdateData = 1,			// 金币更新
	StrengthenStone_DataUpdate = 2,		// 强化石
	EvoluteStone_DataUpdate = 3,		// 进阶石
	fragment_DataUpdate = 4,			// 碎片数据
	blueprint_DataUpdate = 5,			// 蓝图更新
	baptizeStone_DataUpdate = 6,		// 洗炼石
	heroSoul_DataUpdate = 7,			// 英雄精华
	BlanBadge_DataUpdate = 8,			// 许可证更新
}

/// <summary>
/// Implicitly the enum is int. Values are explicit, from 0 to 2.
/// </summary>
public enum DragLineType
{
    TeamMenber = 0,         //队伍角色变色印
    Enemy = 1,              //敌方单位变色印
    Empty = 2,               //空白印
};
