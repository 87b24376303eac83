using UnityEngine;

/// <summary>
/// Ids are explicit, starting at 1, so they must keep matching wherever achievement types are
/// numbered elsewhere.
/// </summary>
public enum AchievementType
{
	TYPE_KILLED_MONSTER = 1,  			// 击杀怪物数量2
	TYPE_HOLD_GOLD = 2,         		// 保持的游戏币  
	TYPE_PAY_TOKEN = 3,         		// 指定的活动中获得的钻石
	TYPE_COST_TOKEN = 4,        		// 指定的活动中消耗的游戏币  
	TYPE_HOLD_GEM = 5,          		// 持有的宝石1个1个区分
	TYPE_ONE_HERO_EQUIP_ITEM = 6,		// 一个英雄的装备品质
	TYPE_MANY_HERO_EQUIP_ITEM = 7,		// 所有英雄的装备品质
	TYPE_COMPOUND_ITEM_NUM = 8,			// 合成道具次数
	TYPE_PASS_LEVEL = 9,				// 通关关卡数的总量
	TYPE_HOLD_CHALLENGE_SCROE = 10,		// 持有挑战积分
	TYPE_ONE_HERO_LEVEL_MAX = 11,		// 一个英雄的最高等级
	TYPE_HOLD_ITEM = 12,				// 持有道具的数量
	TYPE_CONSECUTIVE_MANY_DAYS_CHALLENGE = 13,	// 连续哪天哪个副本
	TYPE_CONSECUTIVE_MANY_DAYS_LOGIN = 14,		// 连续登录
}
